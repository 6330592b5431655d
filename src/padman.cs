/*
 * Polls two input ports every frame and merges Input Manager buttons and axes with XInput gamepad
 * state into 32-bit button masks. From these it derives a just-pressed mask and an auto-repeat
 * mask. Update runs _CheckPadStatus for port 0 and then port 1; each call samples through
 * _GetPadStatus before comparing against the last frame. The static getters read the arrays that
 * result, so callers see one frame's snapshot. Vibration requests are turned into motor power
 * during Update and sent in FixedUpdate.
 */
using UnityEngine;
using XInputDotNetPure;

public class padman : SingletonMonoBehaviour<padman> {
	/// <summary>
	/// Frames between auto-repeat pulses once a mask is held; the first pulse waits four times as
	/// long.
	/// </summary>
	private const int DEFAULT_CONTINUE_WAIT		= 5;
	private const int PORT_NUM					= 2;

	/// <summary>
	/// Bits 0..13 match the rows of button_name, and XInput buttons OR into the same bits, so
	/// either source sets them. Bits 14..17 are directions derived from the axes.
	/// </summary>
	public const uint PADMASK_BTN1				= (1u << 0);
	public const uint PADMASK_BTN2				= (1u << 1);
	public const uint PADMASK_BTN3				= (1u << 2);
	public const uint PADMASK_BTN4				= (1u << 3);
	public const uint PADMASK_BTN5				= (1u << 4);
	public const uint PADMASK_BTN6				= (1u << 5);
	public const uint PADMASK_BTN7				= (1u << 6);
	public const uint PADMASK_BTN8				= (1u << 7);
	public const uint PADMASK_BTN9				= (1u << 8);
	public const uint PADMASK_BTNA				= (1u << 9);
	public const uint PADMASK_BTNB				= (1u << 10);
	public const uint PADMASK_BTNC				= (1u << 11);
	public const uint PADMASK_BTND				= (1u << 12);
	public const uint PADMASK_BTNE				= (1u << 13);

	public const uint PADMASK_PADU				= (1u << 14);
	public const uint PADMASK_PADR				= (1u << 15);
	public const uint PADMASK_PADD				= (1u << 16);
	public const uint PADMASK_PADL				= (1u << 17);

	/// <summary>
	/// Passing button number 18 to the Get*Button methods selects this mask, which matches any bit.
	/// </summary>
	public const uint PADMASK_ALL				= 0xffffffff;

	/// <summary>
	/// _pbNow is the raw mask sampled this frame. After a check, _pbLast equals it and is what
	/// GetPadStat returns, _pbTrg holds bits newly pressed, and _pbContinue holds the repeat
	/// pulses.
	/// </summary>
	static uint[] _pbTrg						= new uint[PORT_NUM];
	static uint[] _pbLast						= new uint[PORT_NUM];
	static uint[] _pbNow						= new uint[PORT_NUM];
	static uint[] _pbContinue					= new uint[PORT_NUM];
	/// <summary>
	/// One repeat wait is shared by both ports, while each port keeps its own countdown.
	/// </summary>
	static int nContinueWait					= DEFAULT_CONTINUE_WAIT;
	static int[] nContinueCount					= new int[PORT_NUM];
	
	/// <summary>
	/// The n arrays are smoothed axes (GetAxis) and the r arrays raw axes (GetAxisRaw), both
	/// possibly overridden by the D-pad. The lt and rt arrays are XInput thumbsticks with Y
	/// negated.
	/// </summary>
	static float[] _horzn						= new float[PORT_NUM];
	static float[] _vertn						= new float[PORT_NUM];
	static float[] _horzr						= new float[PORT_NUM];
	static float[] _vertr						= new float[PORT_NUM];
	static float[] _horz_lt						= new float[PORT_NUM];
	static float[] _vert_lt						= new float[PORT_NUM];
	static float[] _horz_rt						= new float[PORT_NUM];
	static float[] _vert_rt						= new float[PORT_NUM];

	static int[] work							= new int[10];

	/// <summary>
	/// vib_req is what callers ask for and vib_stat what was last sent. vib_update_req marks a
	/// pending send for FixedUpdate, and motorPower is the power chosen for it.
	/// </summary>
	static VIB[] vib_stat						= new VIB[PORT_NUM];
	static VIB[] vib_req						= new VIB[PORT_NUM];
	static bool[] vib_update_req				= new bool[PORT_NUM];
	static float[] motorPower					= new float[PORT_NUM];

	/// <summary>
	/// The row index is the bit number set in _pbNow. Columns 0 and 1 are Input Manager button
	/// names for ports 0 and 1, and column 2 is "B" for polled rows and "N" for skipped ones.
	/// Submit and Cancel use the same name in both columns, so they light bits 12 and 13 on both
	/// ports.
	/// </summary>
	static string[,] button_name = new string[,] {
		{"Fire1", "Fire1_2", "B"},				// A : 0
		{"Fire2", "Fire2_2", "B"},				// B :1
		{"Fire3", "Fire3_2", "B"},				// C :2
		{"Fire4", "Fire4_2", "B"},				// D :3
		{"L1", "L1_2", "B"},					// E :4
		{"R1", "R1_2", "B"},					// F :5
		{"NONE", "NONE", "N"},					// G :6
		{"NONE", "NONE", "N"},					// H :7
		{"L3", "L3_2", "B"},					// I :8
		{"R3", "R3_2", "B"},					// J :9
		{"Select", "Select_2", "B"},			// K :10
		{"Start", "Start_2", "B"},				// L :11
		{"Submit", "Submit", "B"},				// M :12
		{"Cancel", "Cancel", "B"},				// N :13
		};

	static string[] vertical					= new string[] {
		"Vertical", "Vertical2",
		};

	static string[] horizontal					= new string[] {
		"Horizontal", "Horizontal2",
		};

	static string[] HorzLtAnalog				= new string[] {
		"HorzLtAnalog", "HorzLtAnalog2",
		};

	static string[] VertLtAnalog				= new string[] {
		"VertLtAnalog", "VertLtAnalog2",
		};

	static string[] HorzRtAnalog				= new string[] {
		"HorzRtAnalog", "HorzRtAnalog2",
		};

	static string[] VertRtAnalog				= new string[] {
		"VertRtAnalog", "VertRtAnalog2",
		};

	///////// XInput ☆★☆★ ///////////
	static PlayerIndex[] playerIndex			= new PlayerIndex[PORT_NUM];
	/// <summary>
	/// True once the port is bound to an XInput PlayerIndex; cleared to force a rescan.
	/// </summary>
	static bool[] playerIndexSet				= new bool[PORT_NUM];
	static GamePadState[] state					= new GamePadState[PORT_NUM];
	static GamePadState[] prevState				= new GamePadState[PORT_NUM];

	///////// STK TABLE ☆★☆★ ///////////
	//		   NON , UP ,DOWN   , --- ,LEFT  ,LEFTUP  ,LEFTDOWN  , --- ,RIGHT   ,RIGHTUP  ,RIGHTDOWN
	static int[] stktbl = new int[] { 0, 1, 5, 0, 7, 8, 6, 0, 3, 2, 4, 0, 0, 0, 0, 0 };
	
	//==============================
	// WakeUp
	//==============================
	private void Awake()
	{
		// A duplicate removes only this component, not its GameObject, so just one instance keeps
		// polling.
		if (this != SingletonMonoBehaviour<padman>.Instance) {
			
			Destroy(this);
			return;
		}
		
		DontDestroyOnLoad( gameObject );

		// Clears exactly indices 0 and 1, matching PORT_NUM.
		vib_stat[0] = vib_stat[1] = VIB.NONE;
		vib_req[0] = vib_req[1] = VIB.NONE;
		vib_update_req[0] = vib_update_req[1] = false;

		InitPadStatus();
	}

	//==============================
	// Start()
	//==============================
	void Start()
	{

	}
	
	//==============================
	// Update()
	//==============================
	void Update()
	{
		// Sampling happens here so that masks, triggers and repeat counters advance once per
		// rendered frame.
		CheckPadStatus();
	}

	//==============================
	// FixedUpdate()
	//==============================
	void FixedUpdate()
	{
		for(int i=0; i<PORT_NUM; i++) {
			if(vib_update_req[i]) {
				// An unbound port still has its flag cleared, so the request is dropped until the
				// next Update raises it again.
				if(playerIndexSet[i]) {
					// A stop asked after this frame's Update is sent now, not lost.
					if(vib_req[i] == VIB.NONE) { motorPower[i] = 0f; }
					// Both motors get the same power.
					GamePad.SetVibration(playerIndex[i], motorPower[i], motorPower[i]);
					vib_stat[i] = vib_req[i];
				}
				vib_update_req[i] = false;
			}
		}
	}

	//==============================
	// Init()
	//==============================
	void InitPadStatus()
	{
		for(int port=0; port<PORT_NUM; port++) {
			_pbLast[port] = 0;
			_pbNow[port] = 0;
			_pbTrg[port] = 0;
			_pbContinue[port] = 0;
			nContinueCount[port] = 0;
		}
		nContinueWait = DEFAULT_CONTINUE_WAIT;
	}

	//==============================
	// CheckPadStatus()
	//==============================
	static void _CheckPadStatus(int port)
	{
		uint now;
		uint last;

		_GetPadStatus(port);
		now		= _pbNow[port];
		last	= _pbLast[port];

		// Trigger is (last XOR now) AND now. For example, last 0101 and now 0110 give 0011 AND
		// 0110 = 0010, so only the newly pressed bit survives.
		_pbTrg[port] = 0x00000000;
		_pbContinue[port] = 0x00000000;

		// トリガー
		_pbTrg[port] = (_pbLast[port] ^ now) & now;
		// Saved so that the next frame compares against it and so that GetPadStat reads it as the
		// held state.
		_pbLast[port] = now;

		// リピート
		if((last == now) && ((last & now) != 0x00000000)) { 
			// While the same non-empty mask stays held, the counter drops each frame, and when it
			// goes below 0 it reloads and emits the mask. With wait 5, a change loads 20, the
			// first pulse comes 21 frames later, and after that one pulse comes every 6 frames.
			if(--nContinueCount[port] < 0) {
				nContinueCount[port] = nContinueWait;
				_pbContinue[port] = _pbNow[port];
			}

		} else {
			// Any change (press, release or a new combination) restarts the long delay and emits
			// the current mask, which is zero on release.
			nContinueCount[port] = nContinueWait * 4;
			_pbContinue[port] = now;
		}
	}

	//==============================
	// GetPadStatus()
	//==============================
	static void _GetPadStatus(int port)
	{
		int cnt;

		_pbNow[port] = 0;

		//---- XInput ------
		if((!playerIndexSet[port]) || (!prevState[port].IsConnected)) {
			// Rebinds when unbound or when the earlier state showed a disconnect. It scans XInput
			// indices 0..3 and takes the (port+1)th connected pad, so port 0 gets the first
			// connected pad and port 1 the second. With none found, the scan repeats every poll.
			playerIndexSet[port] = false;
			//--- search XInput Device ---
			cnt = 0;
			for (int i = 0; i < 4; ++i) {
				PlayerIndex testPlayerIndex = (PlayerIndex)i;
				if (GamePad.GetState(testPlayerIndex).IsConnected) {
					if(cnt++ == port) {
						playerIndex[port] = testPlayerIndex;
						playerIndexSet[port] = true;
						break;
					}
				}
			}
		}
		// prevState lags one poll behind state, so a disconnect reported by GetState causes a
		// rebind on the following poll.
		prevState[port] = state[port];
		if(playerIndexSet[port]) {
			state[port] = GamePad.GetState(playerIndex[port]);
		}

		// A paused game cancels any vibration request here, before power is computed.
		if(field.isPaused) {
			vib_req[port] = VIB.NONE;
		}

		// Runs when the request changed or something is still vibrating, so an active vibration
		// gets a fresh random power every frame. The power lies between the two vib_ratio columns
		// of the row for that VIB value.
		if((vib_stat[port] != vib_req[port]) || (vib_stat[port] != VIB.NONE)) { 
			int v = (int)vib_req[port];
			motorPower[port] = Random.Range(globals.vib_ratio[v, 0], globals.vib_ratio[v, 1]);

			if(playerIndexSet[port]) {
				vib_update_req[port] = true;
			}
		}
		// The port selects column 0 or 1, and row i sets bit i.
		for(int i=0; i<14; i++) {
			if(button_name[i, 2] == "N") {
				continue;
			}
			if(button_name[i, 2] == "B") {
				if(Input.GetButton(button_name[i, port])) {
					_pbNow[port] |= (uint)(1<<i);
				}

			} else {
			}
		}

		float valn;
		float horzn, vertn;
		float horzr, vertr;

		vertr = Input.GetAxisRaw(vertical[port]);
		horzr = Input.GetAxisRaw(horizontal[port]);
		vertn = Input.GetAxis(vertical[port]);
		horzn = Input.GetAxis(horizontal[port]);
		// XInput A, B, X and Y OR into bits 0..3, the same bits as the Input Manager's
		// Fire1..Fire4.
		if(state[port].IsConnected) {

			if(state[port].Buttons.A == ButtonState.Pressed) { _pbNow[port] |= 0x00000001; }
			if(state[port].Buttons.B == ButtonState.Pressed) { _pbNow[port] |= 0x00000002; }
			if(state[port].Buttons.X == ButtonState.Pressed) { _pbNow[port] |= 0x00000004; }
			if(state[port].Buttons.Y == ButtonState.Pressed) { _pbNow[port] |= 0x00000008; }
			if(state[port].Buttons.LeftShoulder == ButtonState.Pressed) { _pbNow[port] |= PADMASK_BTN5; }
			if(state[port].Buttons.RightShoulder == ButtonState.Pressed) { _pbNow[port] |= PADMASK_BTN6; }
			// Analog triggers count as pressed at 0.8 or more.
			valn = state[port].Triggers.Left;
			if(valn >= 0.8f) { _pbNow[port] |= PADMASK_BTN7; }
			valn = state[port].Triggers.Right;
			if(valn >= 0.8f) { _pbNow[port] |= PADMASK_BTN8; }
			if(state[port].Buttons.LeftStick == ButtonState.Pressed) { _pbNow[port] |= PADMASK_BTN9; }
			if(state[port].Buttons.RightStick == ButtonState.Pressed) { _pbNow[port] |= PADMASK_BTNA; }
			if(state[port].Buttons.Back == ButtonState.Pressed) { _pbNow[port] |= PADMASK_BTNB; }
			if(state[port].Buttons.Start == ButtonState.Pressed) { _pbNow[port] |= PADMASK_BTNC; }

			// The D-pad overrides both axis values with full deflection; up wins over down and
			// right wins over left.
			if(state[port].DPad.Up == ButtonState.Pressed) {
				 vertn = vertr = 1f;
			} else if(state[port].DPad.Down == ButtonState.Pressed) {
				vertn = vertr = -1f;
			}
			if(state[port].DPad.Right == ButtonState.Pressed) {
				horzn = horzr = 1f;
			} else if(state[port].DPad.Left == ButtonState.Pressed) {
				horzn = horzr = -1f;
			}

		}

		_vertr[port] = vertr;
		_horzr[port] = horzr;

		_vertn[port] = vertn;
		_horzn[port] = horzn;

		// Read even when no pad is connected. Y is negated, so pushing the stick up gives a
		// negative value.
		_vert_lt[port] = state[port].ThumbSticks.Left.Y * -1f;
		_horz_lt[port] = state[port].ThumbSticks.Left.X;

		_vert_rt[port] = state[port].ThumbSticks.Right.Y * -1f;
		_horz_rt[port] = state[port].ThumbSticks.Right.X;

		// Up is tested first, so the up and down bits are never both set. For example, vertr 0.5
		// and stick Y 0.9 give _vert_lt -0.9, which sets PADU.
		if(( vertr >= 0.8f) || (_vert_lt[port] <= -0.8f)) { 
			_pbNow[port] |= PADMASK_PADU;
		} else if((vertr <= -0.8f) ||(_vert_lt[port] >= 0.8f)) { 
			_pbNow[port] |= PADMASK_PADD;
		} else {
		}

		if(( horzr >= 0.8f) ||  (_horz_lt[port] >= 0.8f)) { 
			_pbNow[port] |= PADMASK_PADR;
		} else if((horzr <= -0.8f) || (_horz_lt[port] <= -0.8f)) { 
			_pbNow[port] |= PADMASK_PADL;
		} else {
		}

	}

	//==============================
	// CheckPadStatus()
	//==============================
	void CheckPadStatus()
	{
		_CheckPadStatus(0);
		_CheckPadStatus(1);
	}

	//==============================
	// GetPadTrg()
	//==============================
	public static uint GetPadTrg(int port)
	{
		// A port of 0 or more selects that port alone; a negative port ORs both ports. A port of 2
		// or more matches no i and yields 0.
		uint trg = 0;

		for(int i=0; i<PORT_NUM; i++) {
			if(port >= 0) {
				if(i != port) {
					continue;
				}
			}
			trg |= _pbTrg[i];
		}
		return trg;
	}

	//==============================
	// GetPadStat()
	//==============================
	public static uint GetPadStat(int port)
	{
		uint ret = 0;

		for(int i=0; i<PORT_NUM; i++) {
			if(port >= 0) {
				if(i != port) {
					continue;
				}
			}
			ret |= _pbLast[i];
		}
		return ret;
	}

	//==============================
	// make GetPadContinue()
	//==============================
	public static uint GetPadContinue(int port)
	{
		// Trigger bits are OR'd in, so the first frame of a press also counts as a repeat.
		uint cont = 0;

		for(int i=0; i<PORT_NUM; i++) {
			if(port >= 0) {
				if(i != port) {
					continue;
				}
			}
			cont |= (_pbContinue[i] | _pbTrg[i]);
		}
		return cont;
	}

	//==============================
	// Set Continue Wait 
	//==============================
	public static int SetPadContinueWait(int count)
	{
		// Returns the old wait so the caller can restore it. The new value takes effect when a
		// counter next reloads; a countdown already running finishes with the old value.
		int lp = nContinueWait;
		nContinueWait = count;

		return lp;
	}

	//==============================
	// make stick data
	//==============================
	static int make_stick_data(uint paddata)
	{
		// Packs U=1, D=2, L=4 and R=8 into an index for stktbl. That table numbers directions
		// clockwise from up=1 (up-right 9→2, right 8→3, down-left 6→6, up-left 5→8). Neutral and
		// U+D give 0.
		int chk = 0;

		if((paddata & PADMASK_PADU) != 0) {
			chk |= 0x01;
		}
		if((paddata & PADMASK_PADD) != 0) {
			chk |= 0x02;
		}
		if((paddata & PADMASK_PADL) != 0) {
			chk |= 0x04;
		}
		if((paddata & PADMASK_PADR) != 0) {
			chk |= 0x08;
		}
		return(stktbl[chk]);
	}

	//==============================
	// make 8dirstk data
	//==============================
	public static int Get8dirStkStat(int port)
	{
		return(make_stick_data(GetPadStat(port)));
	}

	//==============================
	// make 8dirstk data
	//==============================
	public static int Get8dirStkTrg(int port)
	{
		// Only newly pressed direction bits count: holding up and then adding right gives R alone,
		// so the result is 3, not 2.
		return(make_stick_data(GetPadTrg(port)));
	}

	//==============================
	// make 8dirstk data
	//==============================
	public static int Get8dirStkCont(int port)
	{
		return(make_stick_data(GetPadContinue(port)));
	}

	public static bool GetTrgButton1(int port)
	{
		if((GetPadTrg(port) & PADMASK_BTN1) != 0) { return true; }
		return false;
	}

	public static bool GetStatButton1(int port)
	{
		if((GetPadStat(port) & PADMASK_BTN1) != 0) { return true; }
		return false;
	}

	public static bool GetTrgButton2(int port)
	{
		if((GetPadTrg(port) & PADMASK_BTN2) != 0) { return true; }
		return false;
	}

	public static bool GetStatButton2(int port)
	{
		if((GetPadStat(port) & PADMASK_BTN2) != 0) { return true; }
		return false;
	}

	public static bool GetTrgButton3(int port)
	{
		if((GetPadTrg(port) & PADMASK_BTN3) != 0) { return true; }
		return false;
	}

	public static bool GetStatButton3(int port)
	{
		if((GetPadStat(port) & PADMASK_BTN3) != 0) { return true; }
		return false;
	}

	/// <summary>
	/// Jump is bit 3, set by Fire4 or XInput Y.
	/// </summary>
	public static bool GetTrgButtonJump(int port)
	{
		if((GetPadTrg(port) & PADMASK_BTN4) != 0) { return true; }
		return false;
	}

	public static bool GetStatButtonJump(int port)
	{
		if((GetPadStat(port) & PADMASK_BTN4) != 0) { return true; }
		return false;
	}

	//********************************
	//														  *
	// GetButtonTrg											  *
	//														  *
	//********************************
	public static bool GetTrgButton(int n, int port)
	{
		// n is a bit number from 0 to 17, and 18 means any bit. Above 18 the error is logged, chk
		// stays 0 and the result is false.
		uint chk = 0;

		if(n == 18) {
			chk = PADMASK_ALL;
		} else if(n > 18) {
			Debug.LogError("GetTrgButton() btn no over!! " + n);
		} else {
			chk = (uint)(1<<n);
		}

		if((GetPadTrg(port) & chk) != 0) { return true; }
		return false;
	}

	//********************************
	//														  *
	// GetButtonStat										  *
	//														  *
	//********************************
	public static bool GetStatButton(int n, int port)
	{
		uint chk = 0;

		if(n == 18) {
			chk = PADMASK_ALL;
		} else if(n > 18) {
			Debug.LogError("GetStatButton() btn no over!! " + n);
		} else {
			chk = (uint)(1<<n);
		}

		if((GetPadStat(port) & chk) != 0) { return true; }
		return false;
	}

	//********************************
	//														  *
	// GetButtonCont										  *
	//														  *
	//********************************
	public static bool GetContinueButton(int n, int port)
	{
		uint chk = 0;

		if(n == 18) {
			chk = PADMASK_ALL;
		} else if(n > 18) {
			Debug.LogError("GetContinueButton() btn no over!! " + n);
		} else {
			chk = (uint)(1<<n);
		}

		if((GetPadContinue(port) & chk) != 0) { return true; }
		return false;
	}

	/// <summary>
	/// Returns the values from the last poll, with v already inverted (up is negative).
	/// </summary>
	public static void GetLeftAnalogStick(int port, ref float h, ref float v)
	{
		v = _vert_lt[port];
		h = _horz_lt[port];
	}

	public static void GetRightAnalogStick(int port, ref float h, ref float v)
	{
		v = _vert_rt[port];
		h = _horz_rt[port];
	}

	/// <summary>
	/// Only records the request. The next Update picks the power and the next FixedUpdate sends it.
	/// </summary>
	public static void VibrationOn(int port, VIB req)
	{
		vib_req[port] = req;
	}

	/// <summary>
	/// FixedUpdate sends zero power once the next Update raises the flag.
	/// </summary>
	public static void VibrationOff(int port)
	{
		vib_req[port] = VIB.NONE;
	}
}
