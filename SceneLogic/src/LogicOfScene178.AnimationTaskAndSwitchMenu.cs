/*
 * Two coroutine click handlers each branch on the clicked index to swap which panel is open and to
 * set WASD movement and mouse look on the object at collection index 2. ButtonClickedHandler5
 * closes panel 54, opens panel 35 and re-allows movement and mouse look, then either waits 30
 * seconds and plays object 98 or stops it at once. ButtonClickedHandler6 closes panel 39, opens
 * panel 41, 43 or 45 for index 1, 2 or 3, and prohibits movement and mouse look. Each handler
 * opens a logger scope first and exits it as its last step; any other index only writes the log
 * entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Varwin;
using Varwin.Public;
using Object = System.Object;


namespace Varwin
{
	public partial class LogicOfScene178 : SceneLogic
	{
		/// <summary>
		/// Index 1 and index 2 apply the same panel and movement changes and differ only in what
		/// happens to object 98 afterward.
		/// </summary>
		private IEnumerator ButtonClickedHandler5(int index, Wrapper sender)
		{
			var logger = BlocklyLogger.EnterScope(@"#aBmR!cfJXGGxY/?0B@L");
			logger.Log(@"Rwn_6ajONaUufvy7D{jS");
			if (VCompare.NotEmpty(VCompare.Equals(index, 1L)))
			{
				logger.Log(@":sT`kHZ2sG0YxSIc1Y!S");
				((dynamic)Collection.Get(2)).IsWasdMovementAllowed = ((dynamic)DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed"));
				logger.Log(@"%29XSHOQ|{Xq(fPnd_{[");
				((dynamic)Collection.Get(2)).IsMouseLookEnabled = ((dynamic)DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed"));
				logger.Log(@"vNlIF?_].74f7:RpN]5K");
				((dynamic)Collection.Get(54)).ClosePanel();
				logger.Log(@"olzKsZ{OPXky@-BgG-8E");
				((dynamic)Collection.Get(35)).OpenPanel();
				logger.Log(@".2fg$zD#5UXZy#x*dePv");
				// Uses real time, so time scaling does not change the 30-second delay; the
				// coroutine suspends here, so Play and the scope exit run only after it elapses.
				yield return new UnityEngine.WaitForSecondsRealtime(((float)(DynamicCast.ConvertToFloat(30L))));
				logger.Log(@"(~-.|ASklyTS^xG5OuKL");
				((dynamic)Collection.Get(98)).Play();
			}
			logger.Log(@"mgA5zZMJPo$L7Wusn}t$");
			// A separate if rather than else-if, but the index cannot equal both 1 and 2, so at
			// most one branch runs.
			if (VCompare.NotEmpty(VCompare.Equals(index, 2L)))
			{
				logger.Log(@"+SByea%n0OMJs7MF9yYt");
				((dynamic)Collection.Get(2)).IsWasdMovementAllowed = ((dynamic)DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed"));
				logger.Log(@"%qEC0tcP?DWpTNeYhsIz");
				((dynamic)Collection.Get(2)).IsMouseLookEnabled = ((dynamic)DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed"));
				logger.Log(@".ZrM[cDOiY9sO^zexqs*");
				((dynamic)Collection.Get(54)).ClosePanel();
				logger.Log(@"Q9=Yf6E%k!|jHx{1;#v/");
				((dynamic)Collection.Get(35)).OpenPanel();
				logger.Log(@"0=3#BRf%yDQ!%3NnK*B:");
				((dynamic)Collection.Get(98)).Stop();
			}
			// When index is 1 this runs only after the 30-second wait, so the scope stays open for
			// that long.
			BlocklyLogger.ExitScope(logger);
		}

		/// <summary>
		/// Unlike the first handler, movement and mouse look are prohibited here.
		/// </summary>
		private IEnumerator ButtonClickedHandler6(int index, Wrapper sender)
		{
			var logger = BlocklyLogger.EnterScope(@"=1/i|prS}(u=+~CoMtU8");
			logger.Log(@"iNT}PaoRcB1aQOFI5e%y");
			if (VCompare.NotEmpty(VCompare.Equals(index, 1L)))
			{
				logger.Log(@"Z#%WvEEPe{1`]-+U1glP");
				((dynamic)Collection.Get(39)).ClosePanel();
				logger.Log(@"!aIa[]r.;KPaVxV.O8~3");
				((dynamic)Collection.Get(41)).OpenPanel();
				logger.Log(@"I.{{/SN92LX7)mFz2fGG");
				((dynamic)Collection.Get(2)).IsWasdMovementAllowed = ((dynamic)DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited"));
				logger.Log(@"U#aNX,$dj;kwMX;/zn3o");
				((dynamic)Collection.Get(2)).IsMouseLookEnabled = ((dynamic)DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited"));
			}
			logger.Log(@"c}5e=79L;A,en!wP%qZ5");
			if (VCompare.NotEmpty(VCompare.Equals(index, 2L)))
			{
				logger.Log(@"ReD*6IL.ea|5GR=LFc?R");
				((dynamic)Collection.Get(39)).ClosePanel();
				logger.Log(@"~RJ1*!)977S^%=J/L(GV");
				((dynamic)Collection.Get(43)).OpenPanel();
				logger.Log(@"W`2pP@3((2xmT)(v2+K{");
				((dynamic)Collection.Get(2)).IsWasdMovementAllowed = ((dynamic)DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited"));
				logger.Log(@":7h]FyaQ.G92,BjTxzq+");
				((dynamic)Collection.Get(2)).IsMouseLookEnabled = ((dynamic)DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited"));
			}
			logger.Log(@"*UYSndN_v=U:rQR=3,K}");
			// For index 0 or above 3 none of the three branches match, so no panel changes and
			// only the log lines run.
			if (VCompare.NotEmpty(VCompare.Equals(index, 3L)))
			{
				logger.Log(@"bE]$H+y)ne`uU@Y(C{Ge");
				((dynamic)Collection.Get(39)).ClosePanel();
				logger.Log(@":(_4.iQyO:G6DRf7jUBr");
				((dynamic)Collection.Get(45)).OpenPanel();
				logger.Log(@"MCt^+bjsa~eZ~D;!qsvR");
				((dynamic)Collection.Get(2)).IsWasdMovementAllowed = ((dynamic)DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited"));
				logger.Log(@"cxCDj?:F|u4C5FVlL[zj");
				((dynamic)Collection.Get(2)).IsMouseLookEnabled = ((dynamic)DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Prohibited"));
			}
			BlocklyLogger.ExitScope(logger);
			// Keeps the method an iterator even though it never waits, so the whole body runs on
			// the first step of the coroutine.
			yield break;
		}

	}
}
