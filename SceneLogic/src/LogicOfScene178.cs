/*
 * Drives one scene's reactions to variable changes and button clicks as coroutines that finish in
 * a single step. The four LogicVariable fields each have a matching OnValueChanged__ handler, but
 * every one of those handlers yields true and takes no action. The two button handlers open a
 * logger scope, close one panel and open another, then set both WASD movement and mouse look on
 * the object from Collection.Get(2) to the Prohibited state. Each handler exits its logger scope
 * just before it ends.
 */
#pragma warning disable 109
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Varwin;
using Varwin.Public;
using Wrapper = Varwin.Wrapper;
using Object = UnityEngine.Object;
namespace Varwin
{
    public partial class LogicOfScene178 : SceneLogic
    {
        /// <summary>
        /// Each of these four scene variables matches by name an OnValueChanged__ handler below
        /// that receives its old and new value.
        /// </summary>
        private SceneLogic.LogicVariable Vypolneno;
        private SceneLogic.LogicVariable Robot_pil;
        private SceneLogic.LogicVariable Konditsioner;
        private SceneLogic.LogicVariable Svet;

        /// <summary>
        /// Ignores oldValue and newValue and yields true once, so a change to Vypolneno causes no
        /// scene action.
        /// </summary>
        private IEnumerator OnValueChanged__Vypolneno(object oldValue, object newValue)
        { 
            yield return true;
        }

        private IEnumerator OnValueChanged__Robot_pil(object oldValue, object newValue)
        { 
            yield return true;
        }

        private IEnumerator OnValueChanged__Konditsioner(object oldValue, object newValue)
        { 
            yield return true;
        }

        private IEnumerator OnValueChanged__Svet(object oldValue, object newValue)
        { 
            yield return true;
        }

                /// <summary>
                /// Checks index against 1 to 4 in separate if blocks. Because index holds one
                /// value, at most one block runs. For example, index 3 closes the panel from
                /// Collection.Get(37) and opens Collection.Get(52). Any other index only writes log
                /// lines. sender is not used.
                /// </summary>
                private IEnumerator ButtonClickedHandler1(int index, Wrapper sender)
        {IBlocklyLogger logger = BlocklyLogger.EnterScope("UMid8AlizDY)JJu,D#+%");
                logger.Log("0Vk2Y!5y1Qk$j2E^RlFF");
                if (VCompare.NotEmpty( VCompare.Equals((index), (1))))
                {logger.Log("Imjj}.kAY?crGa[`hc$A");(Collection.Get(37)).ClosePanel();
                logger.Log("xO-.H#5.[20y]eF|D6NX");(Collection.Get(39)).OpenPanel();
                // Movement and mouse look are both set from the same Prohibited value, which is
                // looked up by its full type-path key in DynamicValueDictionary. Every branch ends
                // with this same pair of assignments.
                logger.Log(";RdOLynXyz8PC9]ftyGe");(Collection.Get(2)).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");
                logger.Log("@}m/IDs?Q:ey+E;A`ZKk");(Collection.Get(2)).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");}
                logger.Log("[U6rMqyj!J$eEth.ifET");
                if (VCompare.NotEmpty( VCompare.Equals((index), (2))))
                {logger.Log("FC),p40;|_sJt3hWyO@,");(Collection.Get(37)).ClosePanel();
                logger.Log("=GKV1pk??b59onZl_wh}");(Collection.Get(50)).OpenPanel();
                logger.Log("^VFq4)A+e*S16SdY.[;6");(Collection.Get(2)).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");
                logger.Log("[5@Nuc6Gv0L}3NJJCW@2");(Collection.Get(2)).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");}
                logger.Log("cO0puy*%=DDsen91+k?-");
                if (VCompare.NotEmpty( VCompare.Equals((index), (3))))
                {logger.Log("%LX;C__FC+Z_GcK_=y8r");(Collection.Get(37)).ClosePanel();
                logger.Log("?HmVA8;wNo3oH)}3z~,P");(Collection.Get(52)).OpenPanel();
                logger.Log("xJ_jWOC}n4I?R{5~kY4L");(Collection.Get(2)).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");
                logger.Log("cmu:;[=M4oEp633Uz-5i");(Collection.Get(2)).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");}
                logger.Log("cR-xxF{B%u.{ZyO1tGY-");
                if (VCompare.NotEmpty( VCompare.Equals((index), (4))))
                {logger.Log("]Dd^n?tF~8~KT(mr^^fO");(Collection.Get(37)).ClosePanel();
                logger.Log("DCBxnUX2{3zep0AEQhud");(Collection.Get(54)).OpenPanel();
                logger.Log("sfhg%^jN5p@QAQ~rr7MA");(Collection.Get(2)).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");
                logger.Log("o;qXp|F1C4XZsDJ!*o3,");(Collection.Get(2)).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");}
            
            // Closes the scope that EnterScope opened at the start. yield break then ends the
            // coroutine without yielding a value.
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

                /// <summary>
                /// Ignores index and sender, so any click runs the same steps. First it removes the
                /// button at position 0 from the Collection.Get(35) panel. Then it opens
                /// Collection.Get(33), closes that same 35 panel, and locks the player's movement
                /// and look.
                /// </summary>
                private IEnumerator ButtonClickedHandler2(int index, Wrapper sender)
        {IBlocklyLogger logger = BlocklyLogger.EnterScope("+djrUqk5x4]*7EW|1}h3");
                logger.Log("$e-hQEo3ztt$65r,siR@");(Collection.Get(35)).RemoveButton(0);
                logger.Log("t$hkIA:Djg|m@V1V0G`~");(Collection.Get(33)).OpenPanel();
                logger.Log("?Y~XYKNW3*G_}]spLqtv");(Collection.Get(35)).ClosePanel();
                logger.Log("dA=#g[k/}qt$Wj@]-,{n");(Collection.Get(2)).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");
                logger.Log("TGh2/ZA8+0Ee{k@zt8_V");(Collection.Get(2)).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");
                // Ends the logger scope before the coroutine finishes, in the same way as
                // ButtonClickedHandler1.
                BlocklyLogger.ExitScope(logger);
            yield break;
        }
    }
}
