/*
 * Handles a button click as a coroutine: when the index is 1, it opens panel 37, closes panel 33
 * and sets WASD movement and mouse look on object 2 to Prohibited, logging each step within one
 * logger scope.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Varwin;
using Varwin.Public;
using UnityEngine;

using Object = UnityEngine.Object;
using Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2;

namespace Varwin
{

	///<summary>
	///Logic class for scene - Сцена/Scene 1
	///</summary>
	public partial class LogicOfScene178 : SceneLogic
	{
		#region Trigger methods

		IEnumerator ButtonClickedHandler3(int index, Wrapper sender)
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("aXw{RFy.aT-:gvC#Pkr5");

			logger.Log("v07bP`_JE`W(]7iV(U;P");
			// Any other index goes straight to closing the logger scope, so the coroutine ends
			// with nothing changed.
			if (VCompare.Equals(index, 1).NotEmpty())
			{
				logger.Log("a@XIEdhDjnQli~pPiQAn");
				Collection.Get(37).OpenPanel();
				logger.Log("yFeBe`(E!BOI#)d`@9_5");
				Collection.Get(33).ClosePanel();
				logger.Log("?w!7Fe+Ru/u|Esfb%Z[P");
				Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");
				logger.Log("4/+nLyx~G4DKX[LOO7{H");
				Collection.Get(2).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited");
			}
			// Reached on every path, so it always pairs with the EnterScope call above.
			BlocklyLogger.ExitScope(logger);
			yield break;
		}

		#endregion
	}
}
