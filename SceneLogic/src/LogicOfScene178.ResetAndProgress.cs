/*
 * Drives scene reset and task progress with three coroutines that share the counter Vypolneno.
 * CountTaskAfterDelay waits 15 real-time seconds, adds one to the counter and swaps the progress
 * button on menu 103. FinishIfAllTasksDone reads that counter. When it is exactly 4, it reopens
 * the nine panels, starts 55 and waits for it, switches 59 off, runs 98 and turns 59 green.
 * Otherwise it only waits. ResetScene undoes those visual steps and ends with 59 red, and it
 * leaves the counter unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.CSharp.RuntimeBinder;
using UnityEngine;
using Varwin;
using Varwin.Public;
using Varwin.Types;
using VMath = Varwin.VMath;
using Object = UnityEngine.Object;

namespace Varwin
{
    public partial class LogicOfScene178 : SceneLogic
    {
        /// <summary>
        /// Reset routine: closes every info panel, stops the sequence and the object at 98, and
        /// sets the indicator at 59 to red. It does not touch the counter Vypolneno, so the menu still
        /// shows the last progress text.
        /// </summary>
        private IEnumerator ResetScene()
        {
            // Every Log call below writes into this scope, and the scope is exited only after the
            // last step and before the final yield.
            IBlocklyLogger logger = BlocklyLogger.EnterScope("*[VRP8(I|^0k^bC4F}9R");
            logger.Log("FR)jDGTZB8gD.wEP{iZm");
            logger.Log("L2yZ,-mbYDI*NLe?9_]Q");
            Collection.Get(33).ClosePanel();
            logger.Log("lzg)/bs#b;%*DJsMR{-k");
            Collection.Get(37).ClosePanel();
            logger.Log("DUrjebs6Q@c2%viey2.D");
            Collection.Get(39).ClosePanel();
            logger.Log("[dr{_-wTMdi+QUc/g@E(");
            Collection.Get(41).ClosePanel();
            logger.Log("@}nLn3[RXwQtKZns@YqC");
            Collection.Get(43).ClosePanel();
            logger.Log("$sPFegL5kw%3r-Hw0r|*");
            Collection.Get(45).ClosePanel();
            logger.Log("KPS~bD]vkU,;ZwmqQx1A");
            Collection.Get(50).ClosePanel();
            logger.Log("LP}eAg],NdqbZS/^I(CG");
            Collection.Get(52).ClosePanel();
            logger.Log("%OwGYQ#9eL814b@2T#w?");
            Collection.Get(54).ClosePanel();
            logger.Log("MAumDU:5XSTP0q{J@k(7");
            Collection.Get(55).Stop();
            logger.Log("(`p@Ge{@i3!_mo1;RG+P");
            Collection.Get(55).Stop();
            logger.Log("[V)cmM8^,582xAWCAT#!");
            // Yielding the started coroutine holds ResetScene until SetStateOn on 59 finishes, so
            // the stop of 98 and the recolouring happen after it.
            yield return this.StartCoroutine(Collection.Get(59).SetStateOn());
            logger.Log("Hdadj7R[!8O}0kgS{I$j");
            Collection.Get(98).Stop();
            logger.Log("69@NuRu9Oe+p]b!Ooawt");
            // Full alpha with no green or blue is the red counterpart of the (0, 0.54, 0, 1) green
            // that FinishIfAllTasksDone applies.
            Collection.Get(59).SetColor = new Color(0.96f, 0.0f, 0.0f, 1f);
            BlocklyLogger.ExitScope(logger);
            yield return null;
        }
        
        private IEnumerator CountTaskAfterDelay()
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("TG?*n^|9iW#8%BzqB*8w");
            logger.Log("?pDPrAX9T6}S$Es`cXzG");
            logger.Log("6%qI1#Wtx`|n;auNMs-b");
            // WaitForSecondsRealtime ignores Time.timeScale, so the 15-second delay still runs out
            // while the game is paused or slowed.
            yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(15));
            logger.Log("?V{:2L?2}LP`XoR(BnT+");
            // Nothing caps the counter here, so repeated calls can push it past 4, and the
            // completion check in FinishIfAllTasksDone then fails.
            Vypolneno.Value = VMath.Sum(Vypolneno.Value, 1);
            logger.Log("A-%3{v6v+3m71;33L0tV");
            // Each call removes one button at index 5 and adds one label, so the menu's button
            // count stays level from call to call.
            Collection.Get(103).RemoveButton(5);
            logger.Log("s8gnkYwsHo2(+px%y6#z");
            // With Vypolneno at 2 the label reads "Выполнено 2 из 4".
            Collection.Get(103).AddButton(VString.Concat("Выполнено ", Vypolneno.Value, " из 4"));
            BlocklyLogger.ExitScope(logger);
            yield return null;
            
        }
        
        private IEnumerator FinishIfAllTasksDone()
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("L$HWi1gIF~jKZ5I;g%Rc");
            logger.Log("%mh2SzN9-FB;*;6jHJb%");
            logger.Log("IH~F82i?#-;KyduV?It!");
            // The check is an exact match, so a counter of 3 or 5 both fall to the else branch,
            // and nothing opens.
            if (Vypolneno.Equal(4))
            {
                logger.Log("q4@%wA;tg3;9NB,]{%|Y");
                Collection.Get(33).OpenPanel();
                logger.Log("HQ~CZtPCTDyh@n@TdN.Z");
                Collection.Get(37).OpenPanel();
                logger.Log("Az1j%nnDvKVGU#bH;cDI");
                Collection.Get(39).OpenPanel();
                logger.Log("F5r}I/[14Ji)j@{l:{f{");
                Collection.Get(41).OpenPanel();
                logger.Log("d-V7vu?MNx;;f)#0/Yk,");
                Collection.Get(43).OpenPanel();
                logger.Log("=PF$;^oSKsa@Wt3~JT(!");
                Collection.Get(45).OpenPanel();
                logger.Log("mQbGPmB/NT08]X($?jvF");
                Collection.Get(50).OpenPanel();
                logger.Log("+8oQt!3=K#8X7F`ScZ:n");
                Collection.Get(52).OpenPanel();
                logger.Log("veB0,k|U#R;uSF7:.([J");
                Collection.Get(54).OpenPanel();
                logger.Log("rAki~T$0bJ@/|1?zr5Pa");
                logger.Log("ru{&mc}o.h-|Mc_mU$;d");
                // Yielding waits for the Start coroutine of 55 to end before 59 is switched off
                // and 98 runs.
                yield return this.StartCoroutine(Collection.Get(55).Start());
                logger.Log("jk&Cky!Wiqyx=Trq|RD+");
                Collection.Get(59).SetStateOff();
                logger.Log("J=i6:t@EPE}A9ZcuiV~8");
                Collection.Get(98).Run();
                logger.Log("o|?4yB/Zdk]!YL9#wPpA");
                // This green replaces the red that ResetScene sets, so the colour of 59 shows
                // whether the last completion check passed.
                Collection.Get(59).SetColor = new Color(0.00f, 0.54f, 0f, 1f);
            }
            else
            {
                logger.Log("*y@Q(p787WE-m@YYlep3");
                logger.Log("4Q0Vo4jJs0@YN8n!pbm}");
                // The three 3-second waits add up to 9 real-time seconds, and this branch changes
                // no state.
                yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(3));
                logger.Log("~@b/H`xfHjRS=rhv1,p6");
                logger.Log("?^Bty!m^pAL]m19s(5MV");
                yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(3));
                logger.Log("^.Haig{k9c2A/#UjaK7S");
                logger.Log(";BpUdt({w5~4625^ZdO{");
                yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(3));
                logger.Log("8kq@-qCqw]ZlZ93Ov*&n");
                logger.Log("lGh6J1|f.N38.-=zKfX^");
            }
            // Sitting after the if/else, the scope exit runs on both branches.
            BlocklyLogger.ExitScope(logger);
            // The final yield null holds the coroutine for one more frame before it ends.
            yield return null;
        }

    }
}
