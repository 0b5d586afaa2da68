/*
 * Handles the tenth panel button and wires up the scene. The button handler opens panel 45. For
 * button index 1 or 2 it then switches object 48 on or off, sets the movement and mouse-look flags
 * on object 2 to the same looked-up Allowed state, and swaps panel 45 for panel 35. Setup
 * subscribes four value-change handlers and starts the scene's coroutines. Events binds the
 * ButtonClicked event of ten collection objects to handlers by method name.
 */
namespace Varwin
{
    public partial class LogicOfScene178 : SceneLogic
    {
        /// <summary>
        /// Events registers this for object 45's ButtonClicked. The index picks the branch, and any
        /// index other than 1 or 2 only opens the panel. The sender is never read.
        /// </summary>
        private System.Collections.IEnumerator ButtonClickedHandler10(int index, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("^}3L([ROFg6T@kl~JB[8");
            logger.Log(".g.K3)mV:{MvMW@+OWP_");
            // Panel 45 opens before the index check, so it opens on every click, and both branches
            // close it again a few steps later.
            Collection.Get(45).OpenPanel();
            logger.Log("bqIDVIx@P1Pkj@TU*~-Q");
            // The equality result goes through VCompare.NotEmpty to form the condition. For
            // example, index 1 runs only this block and index 2 only the next.
            if (VCompare.NotEmpty(VCompare.Equals(index, 1)))
            {
                logger.Log("(UFI;r/1w8K?hbWUm#=R");
                // Yielding the started coroutine makes the handler wait until object 48 finishes
                // switching on before the player flags and panels change.
                yield return StartCoroutine(Collection.Get(48).SetStateOn());
                logger.Log(".|_rfByI4k9CFe8:mz1o");
                // The state is fetched from DynamicValueDictionary by its full key. Both branches
                // assign the same Allowed value to both flags, so the branches differ only in
                // SetStateOn versus SetStateOff.
                Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log("d${vQ0UOO4Fv#PyIIWOO");
                Collection.Get(2).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log("GwIrnOBrY|45Uq9dFmEc");
                Collection.Get(45).ClosePanel();
                logger.Log("r/=YNL?|bcLEMF#;qd8Y");
                Collection.Get(35).OpenPanel();
            }
            logger.Log("7@9?kZ=wN@8hN_X6D|-%");
            if (VCompare.NotEmpty(VCompare.Equals(index, 2)))
            {
                logger.Log("(y7j]LSpJ*FT88{}V_%a");
                yield return StartCoroutine(Collection.Get(48).SetStateOff());
                logger.Log("K4d?!k489Z.%c*Jj}2|)");
                Collection.Get(2).IsWasdMovementAllowed = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log("{#}Q78inZF(s%-G0`lU2");
                Collection.Get(2).IsMouseLookEnabled = DynamicValueDictionary.Get("Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Player.AllowedStates.Allowed");
                logger.Log("Ugw5d1T[8=(N:jdrJw*%");
                Collection.Get(45).ClosePanel();
                logger.Log("yJiN9/OA-N//.-?JH5FU");
                Collection.Get(35).OpenPanel();
            }
            // The scope closes after either branch or neither. Because it follows the yields, it
            // runs only after the awaited switch coroutine completes.
            BlocklyLogger.ExitScope(logger);
        }

        // Scene Lifecycle
        protected override System.Collections.IEnumerator PrepareScene()
        {
            var runningCoroutinesCounter = 0;

            while (runningCoroutinesCounter > 0)
            {
                yield return null;
            }

            yield return true;
        }

        /// <summary>
        /// Both platform-mode hooks are empty, so switching between VR and desktop runs no scene
        /// logic here.
        /// </summary>
        protected override void OnPlatformModeChangedToVr()
        {
        }

        protected override void OnPlatformModeChangedToDesktop()
        {
        }

        protected override void Setup()
        {
            // Subscriptions come before the coroutines start, so value changes raised in the
            // coroutines' first steps already reach the handlers.
            Vypolneno.ValueChanged += OnValueChanged__Vypolneno;
            Robot_pil.ValueChanged += OnValueChanged__Robot_pil;
            Konditsioner.ValueChanged += OnValueChanged__Konditsioner;
            Svet.ValueChanged += OnValueChanged__Svet;
            // Each StartCoroutine call runs its routine up to the first yield at once, so these
            // begin in the listed order and then interleave frame by frame.
            StartCoroutine(StartupRoutine());
            StartCoroutine(ResetScene());
            StartCoroutine(CountTaskAfterDelay());
            StartCoroutine(FinishIfAllTasksDone());
            StartCoroutine(CountLightTask());
            StartCoroutine(CountConditionerTask());
            StartCoroutine(Init());
            StartCoroutine(LightOnWhenAllSwitchesOnLoop());
        }

        protected override void Events()
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("8n%tOgzi;A92bZ(?t=H=");
            logger.Log("Z!ec,G_p}rvw.b9tBZqn");
            // Handlers are attached by method-name string, so renaming a ButtonClickedHandler
            // method breaks its binding without a compile error. Object 45 maps to
            // ButtonClickedHandler10 above.
            LogicUtils.AddEventHandler(this, Collection.Get(37), "ButtonClicked", "ButtonClickedHandler1");
            logger.Log("|EpI+t_6N$-*P1}nj9DE");
            LogicUtils.AddEventHandler(this, Collection.Get(35), "ButtonClicked", "ButtonClickedHandler2");
            logger.Log("(7]}Bd-sw(t%8$Jg[p%x");
            LogicUtils.AddEventHandler(this, Collection.Get(33), "ButtonClicked", "ButtonClickedHandler3");
            logger.Log("L=z(a|W(~%yI]QI(oy:f");
            LogicUtils.AddEventHandler(this, Collection.Get(52), "ButtonClicked", "ButtonClickedHandler4");
            logger.Log("g+csq3ePL3OCDF2Z8~F:");
            LogicUtils.AddEventHandler(this, Collection.Get(54), "ButtonClicked", "ButtonClickedHandler5");
            logger.Log("{24#W9PbU6zkx}Dx@J}|");
            LogicUtils.AddEventHandler(this, Collection.Get(39), "ButtonClicked", "ButtonClickedHandler6");
            logger.Log("+/j^ge19k_Q$RQLoH%$R");
            LogicUtils.AddEventHandler(this, Collection.Get(50), "ButtonClicked", "ButtonClickedHandler7");
            logger.Log("83YOM6-sk/!)!?G.O80J");
            LogicUtils.AddEventHandler(this, Collection.Get(41), "ButtonClicked", "ButtonClickedHandler8");
            logger.Log("QIu%c!fjALn{z?fWEf=U");
            LogicUtils.AddEventHandler(this, Collection.Get(43), "ButtonClicked", "ButtonClickedHandler9");
            logger.Log("K{Sw^q}TC!T#0g|NWB)O");
            LogicUtils.AddEventHandler(this, Collection.Get(45), "ButtonClicked", "ButtonClickedHandler10");
            BlocklyLogger.ExitScope(logger);
        }

        /// <summary>
        /// Logs, looks up object 55 in the collection, closes the scope, then yields once, so the
        /// routine ends on the next frame.
        /// </summary>
        private System.Collections.IEnumerator StartupRoutine()
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("8y9Ag^va@=o35b0W0Sm~");
            logger.Log("C/M7swj=:tz7}=,bC$DS");
            Collection.Get(55);
            BlocklyLogger.ExitScope(logger);
            yield return null;
        }
    }
}
