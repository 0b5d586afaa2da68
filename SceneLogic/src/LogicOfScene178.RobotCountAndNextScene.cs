using System;
using System.Collections;
using UnityEngine;
using Varwin;
using System.Collections.Generic;
using Varwin.Public;


namespace Varwin
{
    public partial class LogicOfScene178 : SceneLogic
    {

          /// <summary>
          /// Runs once: blocks until Robot_pil equals 1, then counts one finished task into Vypolneno and
          /// relabels the progress button. It never waits again, so a later signal adds nothing.
          /// </summary>
          public override IEnumerator Init()
          {var logger = BlocklyLogger.EnterScope("iv~-n:Kj%moC8WLVxgtJ");
            logger.Log(".h:`4l}?0y$,1}P2ZT|s");
            yield return new WaitWhile(() => DynamicCast.ConvertToBoolean(VCompare.NotEquals(this.Robot_pil.Value, 1)));
            logger.Log("sKqkj%GeJbuo$cH;LTg]");
            this.Vypolneno.Value = VMath.Sum(this.Vypolneno.Value, 1);
            logger.Log(".unM,GNQVoipD1Kq2i{/");
            // The old progress button is removed before the new label is added, so a single
            // progress entry stays in the menu.
            this.Collection.Get(103).RemoveButton(5);
            logger.Log("pz9+{|`c`|rE`=WkhD(q");
            this.Collection.Get(103).AddButton(VString.Concat("Выполнено ", this.Vypolneno.Value, " из 4"));
            logger.Log("-mp]9M45+N*9gU:~woE,");
            BlocklyLogger.ExitScope(logger);
          }


        public override IEnumerator Start()
        {var logger = BlocklyLogger.EnterScope("br$qtmLJ^gLt!=i.@I3a");
            logger.Log("m7{2#*uPA#|RM^!r-wu!");
            while (true)
            {
            yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(1));
            logger.Log("hFz)wai;*PoFTttgd0rm");
            // Polled once per real-time second, so the check keeps running even when game time is
            // paused or scaled.
            if (VCompare.NotEmpty(VCompare.Equals(this.Vypolneno.Value, 4)))
            {
            logger.Log("upwc)k](,xp{Km]ge[rz");
            // With Vypolneno at 4, the scene waits 15 real seconds before loading the next scene.
            yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(15));
            logger.Log("N2TXW7~r)`LQG_W/r3{m");
            yield return null;
            Scene.Load("d57c7585-55c4-4f2f-ada9-1f15260f16b8");
            }
            }
          }


    }
}
