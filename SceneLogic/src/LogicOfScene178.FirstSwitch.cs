/*
 * Handles a click on a two-choice button as a coroutine: it opens panel 41, then, for choice 1 or
 * 2, waits for object 46 to switch on or off. It also sets WASD movement and mouse look on player
 * 2 to the Allowed state, closes panel 41 and opens panel 35. Every step is logged inside one
 * logger scope.
 */
using System;
using System.Collections.Generic;
using Varwin;
using UnityEngine;
using Varwin.Core.Behaviours;

namespace Varwin
{
    public partial class LogicOfScene178 : SceneLogic
    {
        /// <summary>
        /// Index 1 and 2 pick the branch; any other index only opens panel 41 and leaves it open.
        /// </summary>
        private System.Collections.IEnumerator ButtonClickedHandler8(Int32 index, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope(@"w;YB@QRiKmf}:0?s$4uf");
            logger.Log(@"03{5CJ*abWUyq`/ggYNa");
            Collection.Get(41).OpenPanel();
            logger.Log(@"prw$GnVg$]/;#*n+$s9_");
            if (VCompare.NotEmpty(VCompare.Equals(index, 1)))
            {
                logger.Log(@"XU2~|/R`p,V0*1b_f!W2");
                // Yielding the inner coroutine delays the player and panel changes until object 46
                // has finished switching.
                yield return StartCoroutine(Collection.Get(46).SetStateOn());
                logger.Log(@"obVD#I7e/{qqKuCj`PB*");
                Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get(@"Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log(@"UK_~1B~X(`Kp{Vp}JGoG");
                Collection.Get(2).IsMouseLookEnabled = DynamicValueDictionary.Get(@"Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log(@"8]n3@:WR12ph1+G^?xCv");
                Collection.Get(41).ClosePanel();
                logger.Log(@"dT!k3rz-+RU)Z:9z_1v-");
                Collection.Get(35).OpenPanel();
            }
            logger.Log(@"Y:(yv)5i={Bz9.62?lK+");
            if (VCompare.NotEmpty(VCompare.Equals(index, 2)))
            {
                logger.Log(@"AB`dw%D06j#nw7HN=Isr");
                yield return StartCoroutine(Collection.Get(46).SetStateOff());
                logger.Log(@"3qWEJ`6f8HB/KRT!eB2,");
                Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get(@"Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log(@"=|m]BFR#0`6,vO[TJ?#Z");
                Collection.Get(2).IsMouseLookEnabled = DynamicValueDictionary.Get(@"Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log(@"_aS~w*rKGM.J~f{biPWA");
                Collection.Get(41).ClosePanel();
                logger.Log(@"5)Aq{/CjOV@lxF)1._aZ");
                Collection.Get(35).OpenPanel();
            }
            // The scope ends only after any branch's awaited switch has completed.
            BlocklyLogger.ExitScope(logger);
        }
    }
}
