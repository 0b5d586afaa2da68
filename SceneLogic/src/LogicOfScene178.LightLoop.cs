/*
 * Coroutine that checks objects 46, 47 and 48 once per frame and sets Svet.Value to 1 whenever all
 * three report IsOn; it loops forever and never sets the value back.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Varwin;

namespace Varwin
{
    public partial class LogicOfScene178 : SceneLogic
    {
        #region Custom Methods

        private IEnumerator LightOnWhenAllSwitchesOnLoop()
        {
            var __blockly_scope = BlocklyLogger.EnterScope(")EBnZmFQ?|:X$4oBF}sF");
            __blockly_scope.Log("SbgH3G:y`=COO2Xz=m).");
            while (true)
            {
                __blockly_scope.Log("GnPfz;:7d2ek87FVm%VH");
                // The && chain short-circuits, so 47 and 48 are only queried when 46 is on.
                if (VCompare.NotEmpty(VCompare.NotEmpty(Collection.Get(46).IsOn()) && VCompare.NotEmpty(VCompare.NotEmpty(Collection.Get(47).IsOn()) && VCompare.NotEmpty(Collection.Get(48).IsOn()))))
                {
                    __blockly_scope.Log("nVP6/he%zso%X%y^K-3A");
                    Svet.Value = 1;
                }

                // Yielding null waits one frame; without it the endless loop would block the
                // frame.
                yield return null;
            }
        }

        #endregion
    }
}
