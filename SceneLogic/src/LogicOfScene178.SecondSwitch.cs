/*
 * Handles a two-option button click as a Unity coroutine. It opens panel 43, then, for option 1 or
 * 2, waits for object 47 to switch on or off, gives object 2 the allowed state for WASD movement
 * and mouse look, and replaces panel 43 with panel 35. Each step is logged within one logger
 * scope, which is closed at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Varwin;
using UnityEngine;

namespace Varwin
{
public partial class LogicOfScene178 : SceneLogic
{
    /// <summary>
    /// Any index other than 1 or 2 leaves panel 43 open and changes nothing else. The two branches
    /// exclude each other, so at most one of them runs.
    /// </summary>
    private IEnumerator ButtonClickedHandler9(int index, Wrapper sender)
    {
        IBlocklyLogger blocklyLogger = BlocklyLogger.EnterScope("9gl7@NQaAl)*{ew5xB?g");
        blocklyLogger.Log("SoJr2SVzA;.P1b#Lz/(E");
        Collection.Get(43).OpenPanel();
        blocklyLogger.Log("#2^ynJEGgdf{s8Qp,wUq");
        if (VCompare.NotEmpty(VCompare.Equals(index, 1)))
        {
            blocklyLogger.Log("NmK1yw)eywpVbXG6v4z+");
            // Yielding the started coroutine holds the rest of this branch until object 47
            // finishes switching on, so the player controls and panels change only afterwards.
            yield return StartCoroutine(Collection.Get(47).SetStateOn());
            blocklyLogger.Log("U:W4^ZZ.}2Nr}|Pc,6zC");
            Collection.Get(2).IsWasdMovementAllowed =
                DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
            blocklyLogger.Log("-Ih,ifHs:z_}Mx5KAZu`");
            Collection.Get(2).IsMouseLookEnabled =
                DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
            blocklyLogger.Log("Zz{]sqCV@~f^DOTn;1Aj");
            Collection.Get(43).ClosePanel();
            blocklyLogger.Log("kxa;-T,E4.%218Wl,GRz");
            Collection.Get(35).OpenPanel();
        }
        blocklyLogger.Log("{kGfHbodH5S/Q9XjtM*b");
        if (VCompare.NotEmpty(VCompare.Equals(index, 2)))
        {
            blocklyLogger.Log("BIvn_lMe`p1yG|Z7~Va|");
            yield return StartCoroutine(Collection.Get(47).SetStateOff());
            blocklyLogger.Log("?9dtV3bscP8L$lJS%Otz");
            Collection.Get(2).IsWasdMovementAllowed =
                DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
            blocklyLogger.Log("kj3pZg%z!W*T1%Y43XuO");
            Collection.Get(2).IsMouseLookEnabled =
                DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
            blocklyLogger.Log(":[dY`drX.:8?lqm@FwC4");
            Collection.Get(43).ClosePanel();
            blocklyLogger.Log("6nM~t*}BPfx:=8D%wceb");
            Collection.Get(35).OpenPanel();
        }

        BlocklyLogger.ExitScope(blocklyLogger);
    }
}
}
