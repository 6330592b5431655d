// Stand-in for the XInputDotNetPure pad library: no device is read. GetState answers the state
// the host set for that index (no pad connected unless the host plugs one in); SetVibration
// writes one line with the motor values.
using System;

namespace XInputDotNetPure
{
    public enum PlayerIndex { One, Two, Three, Four }
    public enum ButtonState { Released, Pressed }

    public struct GamePadButtons
    {
        public ButtonState Start, Back, LeftStick, RightStick, LeftShoulder, RightShoulder, A, B, X, Y;
    }

    public struct GamePadDPad
    {
        public ButtonState Up, Down, Left, Right;
    }

    public struct GamePadThumbSticks
    {
        public struct StickValue { public float X, Y; }
        public StickValue Left, Right;
    }

    public struct GamePadTriggers
    {
        public float Left, Right;
    }

    public struct GamePadState
    {
        public bool IsConnected;
        public GamePadButtons Buttons;
        public GamePadDPad DPad;
        public GamePadThumbSticks ThumbSticks;
        public GamePadTriggers Triggers;
    }

    public static class GamePad
    {
        /// <summary>The state each index answers; set by the host (or a test) for the current frame.</summary>
        public static readonly GamePadState[] States = new GamePadState[4];

        public static GamePadState GetState(PlayerIndex playerIndex) { return States[(int)playerIndex]; }

        public static void SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            Console.WriteLine("GamePad.SetVibration " + playerIndex + " " + leftMotor + " " + rightMotor);
        }
    }
}
