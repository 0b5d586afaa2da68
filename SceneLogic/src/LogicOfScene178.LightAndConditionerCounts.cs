/*
 * Two coroutines each wait until a scene variable (Svet or Konditsioner) equals 1, then add one to
 * the shared counter Vypolneno and rebuild the status button on object 103. Because both write
 * Vypolneno, the second to finish shows the count already raised by the first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Varwin;
using Varwin.Public;


namespace Varwin
{
	public partial class LogicOfScene178 : SceneLogic
	{
		IEnumerator CountLightTask()
		{
			IBlocklyLogger blocklyLogger1 = BlocklyLogger.EnterScope("RBe@E.RNcn,7z##mK/@P");
			blocklyLogger1.Log("r,|lkZQ2IkP_%U)^]qnh");
			// WaitWhile re-checks this predicate each frame and lets the coroutine resume once
			// Svet equals 1.
			yield return new WaitWhile(() =>
			DynamicCast.ConvertToBoolean(VCompare.NotEquals(Svet.Value, 1)));
			blocklyLogger1.Log("@KOvJT+rVR~5/VhvUY==");
			Vypolneno.Value = VMath.Sum(Vypolneno.Value, 1);
			blocklyLogger1.Log("Z_fBT%ogS:JO@xRO]C.~");
			// Drops the button at index 5 before the updated label is appended.
			Collection.Get(103).RemoveButton(5);
			blocklyLogger1.Log("iD3qm|6J5Iu4`ycFf_pJ");
			// If Vypolneno was 1, it is now 2 and the label reads "Выполнено 2 из 4".
			Collection.Get(103).AddButton(VString.Concat("Выполнено ", Vypolneno.Value, " из 4"));
			blocklyLogger1.Log("8qv@t,dj5|+8Ck*ngyl)");
			// Reached only if the coroutine runs to completion.
			BlocklyLogger.ExitScope(blocklyLogger1);
		}

		IEnumerator CountConditionerTask()
		{
			IBlocklyLogger blocklyLogger2 = BlocklyLogger.EnterScope(":b/QGln|m(D)2Qo9u+xQ");
			blocklyLogger2.Log("0hH/$?{`k@pdCodj~Rw$");
			// Same pattern as the light routine, keyed on Konditsioner instead of Svet.
			yield return new WaitWhile(() =>
			DynamicCast.ConvertToBoolean(VCompare.NotEquals(Konditsioner.Value, 1)));
			blocklyLogger2.Log("/)}62rIG{|B8OvPhp[k?");
			// Both routines add to the same counter Vypolneno; the label reads "out of 4" no matter
			// what Vypolneno holds.
			Vypolneno.Value = VMath.Sum(Vypolneno.Value, 1);
			blocklyLogger2.Log("QOE2a];dX9sL)8*..`a/");
			Collection.Get(103).RemoveButton(5);
			blocklyLogger2.Log(";z|?z=gNGGKLVH1r*c{/");
			Collection.Get(103).AddButton(VString.Concat("Выполнено ", Vypolneno.Value, " из 4"));
			blocklyLogger2.Log("z[(q$2dl=H$GzK?dQ!:y");
			BlocklyLogger.ExitScope(blocklyLogger2);
		}
	}
}
