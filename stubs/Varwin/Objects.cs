// Stand-in for the platform's library objects that scene 178 holds: the player, panels,
// switches, sound or animation objects, plain objects, and the motion component. Not the
// platform, plain replacements written from what this project calls; each logs the changes it
// makes under its object's name.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2
{
    public class Player : Wrapper
    {
        private AllowedStates _wasdMovement;
        private AllowedStates _mouseLook;

        public Player(GameObject gameObject) : base(gameObject)
        {
        }

        public enum AllowedStates
        {
            Allowed,
            Prohibited
        }

        public AllowedStates IsWasdMovementAllowed
        {
            get => _wasdMovement;
            set
            {
                if (_wasdMovement == value) return;
                _wasdMovement = value;
                Log($"movement {value}");
            }
        }

        public AllowedStates IsMouseLookEnabled
        {
            get => _mouseLook;
            set
            {
                if (_mouseLook == value) return;
                _mouseLook = value;
                Log($"mouse look {value}");
            }
        }
    }
}

namespace Varwin.Types
{
    /// <summary>A panel of buttons, shown or hidden.</summary>
    public class Panel : Wrapper
    {
        private readonly List<string> _buttons;

        public Panel(GameObject gameObject, bool open, params string[] buttons) : base(gameObject)
        {
            IsOpen = open;
            _buttons = new List<string>(buttons);
        }

        public event Action<int, Wrapper> ButtonClicked;

        public bool IsOpen { get; private set; }

        public IReadOnlyList<string> Buttons => _buttons;

        public void OpenPanel()
        {
            if (IsOpen) return;
            IsOpen = true;
            Log("opens");
        }

        public void ClosePanel()
        {
            if (!IsOpen) return;
            IsOpen = false;
            Log("closes");
        }

        public void AddButton(string text)
        {
            _buttons.Add(text);
            Log($"button {_buttons.Count - 1} added: {text}");
        }

        /// <summary>Removes the button at that position, counted from 0, where there is one.</summary>
        public void RemoveButton(int position)
        {
            if (position < 0 || position >= _buttons.Count) return;
            Log($"button {position} removed: {_buttons[position]}");
            _buttons.RemoveAt(position);
        }

        /// <summary>The host's press of button index; a closed panel takes no press.</summary>
        public void Click(int index)
        {
            if (!IsOpen)
            {
                Log($"is closed, button {index} takes no press");
                return;
            }
            Log($"button {index} pressed");
            ButtonClicked?.Invoke(index, this);
        }
    }

    /// <summary>A switch or indicator: on or off, with a color.</summary>
    public class Switch : Wrapper
    {
        private bool _on;

        public Switch(GameObject gameObject) : base(gameObject)
        {
        }

        public Color Color { get; private set; }

        public Color SetColor
        {
            set
            {
                if (Color.Equals(value)) return;
                Color = value;
                Log($"color {value}");
            }
        }

        public IEnumerator SetStateOn()
        {
            SetState(true);
            yield break;
        }

        public IEnumerator SetStateOff()
        {
            SetState(false);
            yield break;
        }

        public bool IsOn()
        {
            return _on;
        }

        private void SetState(bool on)
        {
            if (_on == on) return;
            _on = on;
            Log(on ? "on" : "off");
        }
    }

    /// <summary>A sound or animation: Play, Run and Start set it going, Stop stops it.</summary>
    public class PlayableObject : Wrapper
    {
        public PlayableObject(GameObject gameObject) : base(gameObject)
        {
        }

        public bool IsPlaying { get; private set; }

        public void Play()
        {
            SetPlaying(true);
        }

        public void Run()
        {
            SetPlaying(true);
        }

        public IEnumerator Start()
        {
            SetPlaying(true);
            yield break;
        }

        public void Stop()
        {
            SetPlaying(false);
        }

        private void SetPlaying(bool playing)
        {
            if (IsPlaying == playing) return;
            IsPlaying = playing;
            Log(playing ? "plays" : "stops");
        }
    }

    /// <summary>An object with no functions of its own; its position is its GameObject's.</summary>
    public class SceneObject : Wrapper
    {
        public SceneObject(GameObject gameObject) : base(gameObject)
        {
        }
    }
}

namespace Varwin.Core.Behaviours.ConstructorLib
{
    public class MotionBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Moves the object toward the target object's position at speed units a second, frame by
        /// frame, until it is there.
        /// </summary>
        public IEnumerator MoveToObjectAtSpeed(Wrapper target, float speed)
        {
            var destination = target.GameObject.transform;
            while (Vector3.Distance(transform.position, destination.position) > 0f)
            {
                transform.position = Vector3.MoveTowards(transform.position, destination.position, speed * Time.deltaTime);
                yield return null;
            }
            Debug.Log($"{gameObject.name}: reached {destination.gameObject.name} at {transform.position}");
        }
    }
}
