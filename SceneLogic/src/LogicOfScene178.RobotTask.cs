using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;
using System.Linq;

namespace Varwin
{
    public partial class LogicOfScene178 : SceneLogic
    {
        /// <summary>
        /// Index 1 sets Robot_pil, frees the player, swaps panels, then moves object 60 through its
        /// targets in order. Index 2 only frees the player and swaps panels.
        /// </summary>
        private System.Collections.IEnumerator ButtonClickedHandler4(int index, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("%tLfo^2-yDZi-rMyqabO");
            logger.Log("`6RTzeMp_B*;$3K.2Ste");
            if (VCompare.NotEmpty(VCompare.Equals(index, 1)))
            {
                logger.Log("^dJro3~pcFM*e*Sb|-)q");
                // This is set before any movement, so the wait in Init is released and the task
                // counted while the robot is still at its start.
                Robot_pil.Value = 1;
                logger.Log("k7)^yd_BOmWt{Sr@BH:~");
                Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log("G6a#/|cAn;W|UT[TMjJA");
                Collection.Get(2).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log("zHQb$L#0]F7Qs^LhUXxq");
                // Here panel 35 opens before 52 closes, the reverse order from handlers 5 and 7.
                Collection.Get(35).OpenPanel();
                logger.Log("(!$c!Zp?5TchlCWxBoVe");
                Collection.Get(52).ClosePanel();
                logger.Log("R;~[sENY9Up}#0Z,#OGP");
                // Each move is yielded on, so object 60 reaches one target before heading to the
                // next. The targets are 61, 6, then the odd objects 65 to 97.
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(61), 0.5f));
                logger.Log("h/^hLskhRA7uORxt(sd3");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(6), 0.5f));
                logger.Log("yJC.X3=T`VOwplZnb.K[");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(65), 0.5f));
                logger.Log("k^Wa;f-crw%h:3QLnSs@");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(67), 0.5f));
                logger.Log("PKWpcO?Dyg~vwuP_DIE/");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(69), 0.5f));
                logger.Log("p:}H;o^#@*J~#*ZO_8Am");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(71), 0.5f));
                logger.Log("v*OFW`N[*hQ]!!L]}+}}");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(73), 0.5f));
                logger.Log("s.W~G4*?fuh*I|[|%Wt,");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(75), 0.5f));
                logger.Log("Z7BXIG=m?ah=jK06m{Kl");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(77), 0.5f));
                logger.Log("*_Vr`=W~/l6j%=DNO7FP");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(79), 0.5f));
                logger.Log("F.qy;P%*k$F7l9(w9aVp");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(81), 0.5f));
                logger.Log("|^TpJ}(M%I^L7Pq1r7VA");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(83), 0.5f));
                logger.Log("C8NvX5`1/l38+Gp?.l-X");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(85), 0.5f));
                logger.Log("J%7#NpdpAbEP{M.O.c`#");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(87), 0.5f));
                logger.Log("-70:auwJR`#;sE671E|v");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(89), 0.5f));
                logger.Log("x-(:W(WUoYhKe)dEDE$2");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(91), 0.5f));
                logger.Log("KspmxNXQ^MgV*^M8rv!*");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(93), 0.5f));
                logger.Log("LeqI7Ek#N9#*CZf9[.xu");
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(95), 0.5f));
                logger.Log("VDA:-Ev(4a[K#BylDNj/");
                // This is the nineteenth move. The branch ends only after it finishes.
                yield return StartCoroutine(Collection.Get(60).GetBehaviour<MotionBehaviour>().MoveToObjectAtSpeed(Collection.Get(97), 0.5f));
            }
            logger.Log("v=E:l+JSlN||NVrr/jA,");
            // This does the same player and panel steps as index 1 but leaves Robot_pil and object
            // 60 alone.
            if (VCompare.NotEmpty(VCompare.Equals(index, 2)))
            {
                logger.Log("Toyy?v4vKhqIYNXv}g:y");
                Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log("+HbQ|/`M(4FEdyuh=tv_");
                Collection.Get(2).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log("v*WLAh$g}ZSTc}|aRlga");
                Collection.Get(35).OpenPanel();
                logger.Log(".8Gt_2X]9sw3bDt3F}uc");
                Collection.Get(52).ClosePanel();
            }
            // For index 1 this runs only after all nineteen moves, so the scope stays open for the
            // whole walk.
            BlocklyLogger.ExitScope(logger);
        }
    }
}
