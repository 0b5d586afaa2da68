/*
 * Handles a button click as a coroutine that branches on the clicked index and logs each step
 * inside one BlocklyLogger scope. Index 1 sets Konditsioner to 1, re-allows movement and mouse
 * look on object 2, closes panel 50, opens panel 35, plays 55 and colors 59 (0.34, 0.96, 0). Index
 * 2 does the same except that it stops 55, colors 59 (0.96, 0, 0) and leaves Konditsioner
 * unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Varwin;
using Varwin.Public;
using Varwin.Types;

namespace Varwin
{
    public partial class LogicOfScene178 : SceneLogic {

        // Handlers
        private IEnumerator ButtonClickedHandler7(int index, Wrapper sender)
        {
            // The scope opened here is closed at the end of the method, and the whole body runs
            // within one frame because nothing is yielded before the end.
            IBlocklyLogger scope = BlocklyLogger.EnterScope("1dws?G?x?^izDO/%p97O");
            scope.Log("hqf[JBwu)o?Yz,e/YW.9");
            // An index other than 1 or 2 matches neither branch, so only the log calls run.
            if (VCompare.NotEmpty((VCompare.Equals(index, 1))))
            {
                scope.Log("Xmk!+n:LH:YN*pkiA66+");
                Konditsioner.Value = 1;
                scope.Log("1bKTl})o9:3MX8:8HFAN");
                Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                scope.Log("n0Y,e6uMm1r~AxWa!D@3");
                Collection.Get(2).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                scope.Log("JX8^vTj0O4Sd+g(VhJKw");
                Collection.Get(50).ClosePanel();
                scope.Log("*-6]7zM`f}s{;y|}~OZ{");
                Collection.Get(35).OpenPanel();
                scope.Log("vMLb!OMW+VqC%%bEHn=}");
                Collection.Get(55).Play();
                scope.Log("/UVmIZBCogW!fKi$ePmX");
                Collection.Get(59).SetColor = new Color(0.34F, 0.96F, 0, 1);
            }
            scope.Log("4.{(/6PV1,=4rBx),t-[");
            // This is a separate check rather than an else, but one index cannot satisfy both
            // branches.
            if (VCompare.NotEmpty((VCompare.Equals(index, 2))))
            {
                scope.Log("-tA{dA$WE.Cx8mej?jWc");
                Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                scope.Log("|g[Z4.Ej@];j~_h1)M5q");
                Collection.Get(2).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                scope.Log("(I)Fufn{jh66a,PMAc17");
                Collection.Get(50).ClosePanel();
                scope.Log("(YspOvgc],#vwL@8@AKe");
                Collection.Get(35).OpenPanel();
                scope.Log("nYqeeS2,x3$Y(_;pVyvk");
                Collection.Get(55).Stop();
                scope.Log("VZgs3jpEkOJTee9%I6AR");
                Collection.Get(59).SetColor = new Color(0.96F, 0, 0, 1);
            }
            // The scope is exited before the coroutine finishes so that it is not left open.
            BlocklyLogger.ExitScope(scope);
            yield break;
        }
    }
}
