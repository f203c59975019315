/*
 * Persists and restores a window's position, size, maximized and full-screen state, or a stretch
 * form's width and display mode. Values go to a WindowStateOption object when one is given;
 * otherwise they go to the Visual Basic settings store under the program name, with keys prefixed
 * by the window name. For a normal form, its move and resize events feed RecordCurrentState, which
 * copies the live form into fields and sets matching "have" flags, and Save writes only once the
 * flags it needs are set. Load reads stored values into those same fields, clamps them onto the
 * virtual screen and applies them to the form. While it does so, a skip counter keeps the form's
 * own events from overwriting the fields.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace GALRARIX.Common
{
	internal class WindowState
	{
		/// <summary>
		/// Selects which values apply: NormalForm uses height, maximized and full screen, while
		/// StretchForm uses only location, width and display mode.
		/// </summary>
		private enum FormTypeEnum
		{
			None = 0,
			NormalForm = 1,
			StretchForm = 2
		}


		private string m_sProgramName;

		private string m_sWindowName;

		/// <summary>
		/// When non-null, Load and Save try this object first and fall back to the settings store
		/// only if that path fails.
		/// </summary>
		private WindowStateOption m_oOptions;

		[AccessedThroughProperty("m_oForm")]
		private Form _m_oForm;

		[AccessedThroughProperty("m_oStretchForm")]
		private StretchForm _m_oStretchForm;

		private FullScreen m_oFullScreen;

		/// <summary>
		/// Holds the bounds from the last time the form was in the Normal state, so a maximized
		/// window still keeps the size it returns to when restored.
		/// </summary>
		private Rectangle m_oWindowBounds;

		private bool m_Maximized;

		private bool m_FullScreen;

		private StretchForm.DisplayModeEnum m_lDisplayMode;

		/// <summary>
		/// These flags are set once the matching field holds a real captured or loaded value; Save
		/// refuses to write until every flag needed for the form type is set, so an empty rectangle
		/// is never stored.
		/// </summary>
		private bool m_HaveBounds;

		private bool m_HaveMaximized;

		private bool m_HaveFullScreen;

		private bool m_HaveDisplayMode;

		/// <summary>
		/// Nesting counter: while it is above zero RecordCurrentState ignores form events, and
		/// every SkipRecordStart must be paired with a SkipRecordStop.
		/// </summary>
		private long m_lSkipRecordCount;

		private FormTypeEnum m_lFormType;

		/// <summary>
		/// Reassigning the form moves the four event handlers from the old form to the new one;
		/// removal with fresh delegates works because delegate equality compares target and method.
		/// </summary>
		private Form m_oForm
		{
			get
			{
				return this._m_oForm;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler sizeChangedHandler = new EventHandler(this.m_oForm_SizeChanged);
				EventHandler resizeEndHandler = new EventHandler(this.m_oForm_ResizeEnd);
				EventHandler resizeBeginHandler = new EventHandler(this.m_oForm_ResizeBegin);
				EventHandler locationChangedHandler = new EventHandler(this.m_oForm_LocationChanged);
				if (this._m_oForm != null)
				{
					this._m_oForm.SizeChanged -= sizeChangedHandler;
					this._m_oForm.ResizeEnd -= resizeEndHandler;
					this._m_oForm.ResizeBegin -= resizeBeginHandler;
					this._m_oForm.LocationChanged -= locationChangedHandler;
				}
				this._m_oForm = value;
				if (this._m_oForm != null)
				{
					this._m_oForm.SizeChanged += sizeChangedHandler;
					this._m_oForm.ResizeEnd += resizeEndHandler;
					this._m_oForm.ResizeBegin += resizeBeginHandler;
					this._m_oForm.LocationChanged += locationChangedHandler;
				}
			}
		}

		/// <summary>
		/// No events are hooked here; a stretch form's bounds and mode are read only at Save time
		/// through SaveStateFromForm.
		/// </summary>
		private StretchForm m_oStretchForm
		{
			get
			{
				return this._m_oStretchForm;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._m_oStretchForm = value;
			}
		}
		private const string REGISTRY_SECTION = "WindowState";

		private const string SETTING_LEFT = "Left";

		private const string SETTING_TOP = "Top";

		private const string SETTING_WIDTH = "Width";

		private const string SETTING_HEIGHT = "Height";

		private const string SETTING_MAXIMIZED = "Maximized";

		private const string SETTING_FULLSCREEN = "FullScreen";

		private const string SETTING_DISPLAYMODE = "DisplayMode";

		/// <summary>
		/// Settings-store-backed normal form. It builds the full-screen helper for the same form
		/// and records the current state at once, so Save works even if Load is never called.
		/// </summary>
		public WindowState(ref string ProgramName, ref string WindowName, ref Form FormObject)
		{
			this.m_sProgramName = "";
			this.m_sWindowName = "";
			this.m_oOptions = null;
			this.m_oForm = null;
			this.m_oStretchForm = null;
			this.m_oWindowBounds = Rectangle.Empty;
			this.m_Maximized = false;
			this.m_FullScreen = false;
			this.m_HaveBounds = false;
			this.m_HaveMaximized = false;
			this.m_HaveFullScreen = false;
			this.m_HaveDisplayMode = false;
			this.m_lSkipRecordCount = 0L;
			this.m_lFormType = WindowState.FormTypeEnum.None;
			this.m_lFormType = WindowState.FormTypeEnum.NormalForm;
			this.m_sProgramName = ProgramName;
			this.m_sWindowName = WindowName;
			this.m_oForm = FormObject;
			this.m_oFullScreen = new FullScreen(ref FormObject);
			this.RecordCurrentState();
		}

		/// <summary>
		/// Options-backed normal form; the program and window names stay empty, so the
		/// settings-store fallback reads nothing and its writes return false.
		/// </summary>
		public WindowState(WindowStateOption Options, ref Form FormObject)
		{
			this.m_sProgramName = "";
			this.m_sWindowName = "";
			this.m_oOptions = null;
			this.m_oForm = null;
			this.m_oStretchForm = null;
			this.m_oWindowBounds = Rectangle.Empty;
			this.m_Maximized = false;
			this.m_FullScreen = false;
			this.m_HaveBounds = false;
			this.m_HaveMaximized = false;
			this.m_HaveFullScreen = false;
			this.m_HaveDisplayMode = false;
			this.m_lSkipRecordCount = 0L;
			this.m_lFormType = WindowState.FormTypeEnum.None;
			this.m_lFormType = WindowState.FormTypeEnum.NormalForm;
			this.m_oOptions = Options;
			this.m_oForm = FormObject;
			this.m_oFullScreen = new FullScreen(ref FormObject);
			this.RecordCurrentState();
		}

		/// <summary>
		/// No FullScreen helper is created here, so m_oFullScreen stays null; IsFullScreen and
		/// FlipFullScreen check the form type before touching it. RecordCurrentState does nothing
		/// for stretch forms.
		/// </summary>
		internal WindowState(ref string ProgramName, ref string WindowName, ref StretchForm StretchFormObject)
		{
			this.m_sProgramName = "";
			this.m_sWindowName = "";
			this.m_oOptions = null;
			this.m_oForm = null;
			this.m_oStretchForm = null;
			this.m_oWindowBounds = Rectangle.Empty;
			this.m_Maximized = false;
			this.m_FullScreen = false;
			this.m_HaveBounds = false;
			this.m_HaveMaximized = false;
			this.m_HaveFullScreen = false;
			this.m_HaveDisplayMode = false;
			this.m_lSkipRecordCount = 0L;
			this.m_lFormType = WindowState.FormTypeEnum.None;
			this.m_lFormType = WindowState.FormTypeEnum.StretchForm;
			this.m_sProgramName = ProgramName;
			this.m_sWindowName = WindowName;
			this.m_oStretchForm = StretchFormObject;
			this.RecordCurrentState();
		}

		internal WindowState(WindowStateOption Options, ref StretchForm StretchFormObject)
		{
			this.m_sProgramName = "";
			this.m_sWindowName = "";
			this.m_oOptions = null;
			this.m_oForm = null;
			this.m_oStretchForm = null;
			this.m_oWindowBounds = Rectangle.Empty;
			this.m_Maximized = false;
			this.m_FullScreen = false;
			this.m_HaveBounds = false;
			this.m_HaveMaximized = false;
			this.m_HaveFullScreen = false;
			this.m_HaveDisplayMode = false;
			this.m_lSkipRecordCount = 0L;
			this.m_lFormType = WindowState.FormTypeEnum.None;
			this.m_lFormType = WindowState.FormTypeEnum.StretchForm;
			this.m_oOptions = Options;
			this.m_oStretchForm = StretchFormObject;
			this.RecordCurrentState();
		}

		/// <summary>
		/// Form-less instance used by GetWindowState just to read stored values; no events are
		/// hooked and no state is recorded.
		/// </summary>
		private WindowState(string ProgramName, string WindowName, FormTypeEnum FormType)
		{
			this.m_sProgramName = "";
			this.m_sWindowName = "";
			this.m_oOptions = null;
			this.m_oForm = null;
			this.m_oStretchForm = null;
			this.m_oWindowBounds = Rectangle.Empty;
			this.m_Maximized = false;
			this.m_FullScreen = false;
			this.m_HaveBounds = false;
			this.m_HaveMaximized = false;
			this.m_HaveFullScreen = false;
			this.m_HaveDisplayMode = false;
			this.m_lSkipRecordCount = 0L;
			this.m_lFormType = WindowState.FormTypeEnum.None;
			this.m_lFormType = FormType;
			this.m_sProgramName = ProgramName;
			this.m_sWindowName = WindowName;
		}

		/// <summary>
		/// The settings store is tried only when the options path fails (no options object, or
		/// invalid stored bounds); if both fail, the form is left untouched and false is returned.
		/// </summary>
		public bool Load()
		{
			if (!this.LoadStateToVariablesModular())
			{
				if (!this.LoadStateToVariables())
				{
					return false;
				}
			}
			switch (this.m_lFormType)
			{
			case WindowState.FormTypeEnum.NormalForm:
				this.LoadStateToForm();
				break;
			case WindowState.FormTypeEnum.StretchForm:
				this.LoadStateToStretchForm();
				break;
			}
			return true;
		}

		/// <summary>
		/// int.MinValue is the "never stored" default from WindowStateOption, so any bound still at
		/// that value, or a non-positive size, rejects the whole load. For stretch forms the height
		/// is ignored and forced to 0, because only the width is applied.
		/// </summary>
		private bool LoadStateToVariablesModular()
		{
			bool result = true;
			bool boundsValid = true;
			Rectangle rectangle = Rectangle.Empty;
			if (this.m_oOptions == null)
			{
				return false;
			}
			WindowStateOption oOptions = this.m_oOptions;
			if (oOptions.WindowLeft.Value == -2147483648)
			{
				boundsValid = false;
			}
			if (oOptions.WindowTop.Value == -2147483648)
			{
				boundsValid = false;
			}
			if (oOptions.WindowWidth.Value == -2147483648)
			{
				boundsValid = false;
			}
			if (oOptions.WindowWidth.Value <= 0)
			{
				boundsValid = false;
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				if (oOptions.WindowHeight.Value == -2147483648)
				{
					boundsValid = false;
				}
				if (oOptions.WindowHeight.Value <= 0)
				{
					boundsValid = false;
				}
			}
			if (boundsValid)
			{
				rectangle = new Rectangle(oOptions.WindowLeft.Value, oOptions.WindowTop.Value, oOptions.WindowWidth.Value, oOptions.WindowHeight.Value);
				if (this.m_lFormType != WindowState.FormTypeEnum.NormalForm)
				{
					rectangle.Height = 0;
				}
				rectangle = this.EnsureBoundsOnScreen(ref rectangle);
			}
			else
			{
				result = false;
			}
			// Fields are assigned only on success, so a failed load leaves the previously recorded
			// state intact.
			if (result)
			{
				this.m_oWindowBounds = rectangle;
				this.m_Maximized = oOptions.Maximized.Value;
				this.m_FullScreen = oOptions.FullScreen.Value;
				this.m_lDisplayMode = oOptions.DisplayMode.Value;
			}
			oOptions = null;
			return result;
		}

		/// <summary>
		/// Every required key must exist and parse. A bad bound still lets the flag and mode keys
		/// be read, but the fields are replaced only if everything succeeded. For stretch forms,
		/// the height stays 0.
		/// </summary>
		private bool LoadStateToVariables()
		{
			int left = default(int);
			int top = default(int);
			int width = default(int);
			int height = default(int);
			bool maximized = default(bool);
			bool fullScreen = default(bool);
			StretchForm.DisplayModeEnum displayMode = default(StretchForm.DisplayModeEnum);
			bool result = true;
			bool boundsValid = true;
			Rectangle rectangle = Rectangle.Empty;
			if (!LoadIntegerFromRegistry(SETTING_LEFT, ref left))
			{
				boundsValid = false;
			}
			if (!LoadIntegerFromRegistry(SETTING_TOP, ref top))
			{
				boundsValid = false;
			}
			if (!LoadIntegerFromRegistry(SETTING_WIDTH, ref width))
			{
				boundsValid = false;
			}
			if (width <= 0)
			{
				boundsValid = false;
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				if (!LoadIntegerFromRegistry(SETTING_HEIGHT, ref height))
				{
					boundsValid = false;
				}
				if (height <= 0)
				{
					boundsValid = false;
				}
			}
			if (boundsValid)
			{
				rectangle = new Rectangle(left, top, width, height);
				rectangle = this.EnsureBoundsOnScreen(ref rectangle);
			}
			else
			{
				result = false;
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				if (!LoadBooleanFromRegistry(SETTING_MAXIMIZED, ref maximized))
				{
					result = false;
				}
				if (!LoadBooleanFromRegistry(SETTING_FULLSCREEN, ref fullScreen))
				{
					result = false;
				}
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.StretchForm)
			{
				// The enum is passed through an int local because a ref int parameter cannot take
				// an enum variable directly.
				int displayModeValue = (int)displayMode;
				bool displayModeLoaded = LoadIntegerFromRegistry(SETTING_DISPLAYMODE, ref displayModeValue);
				displayMode = (StretchForm.DisplayModeEnum)displayModeValue;
				if (!displayModeLoaded)
				{
					result = false;
				}
			}
			if (result)
			{
				this.m_oWindowBounds = rectangle;
				this.m_Maximized = maximized;
				this.m_FullScreen = fullScreen;
				this.m_lDisplayMode = displayMode;
			}
			return result;
		}

		/// <summary>
		/// An empty string is how a missing key comes back (GetSetting's default is ""), and it
		/// reports false with value 0. A non-numeric string also reports false, with TryParse
		/// leaving 0.
		/// </summary>
		private bool LoadIntegerFromRegistry(string SettingName, ref int SettingValueReturn)
		{
			string text = this.LoadRegistrySetting(SettingName);
			if (Operators.CompareString(text, "", false) == 0)
			{
				SettingValueReturn = 0;
				return false;
			}
			if (!int.TryParse(text, out SettingValueReturn))
			{
				return false;
			}
			return true;
		}

		private bool LoadBooleanFromRegistry(string SettingName, ref bool SettingValueReturn)
		{
			string text = this.LoadRegistrySetting(SettingName);
			if (Operators.CompareString(text, "", false) == 0)
			{
				SettingValueReturn = false;
				return false;
			}
			if (!bool.TryParse(text, out SettingValueReturn))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The rectangle is shifted left or up first, then pinned to the top-left, then shrunk.
		/// Example: a virtual screen of 0,0,1920x1080 with bounds X=1800, W=400 gives Right 2200,
		/// so X becomes 1520. With W=2500 at X=0, X goes to -580, then is pinned to 0, and the
		/// width is clamped to 1920.
		/// </summary>
		private Rectangle EnsureBoundsOnScreen(ref Rectangle CurrentBounds)
		{
			Rectangle result = CurrentBounds;
			Rectangle virtualScreen = SystemInformation.VirtualScreen;
			if (result.Right > virtualScreen.Right)
			{
				result.X = checked(virtualScreen.Right - result.Width);
			}
			if (result.Bottom > virtualScreen.Bottom)
			{
				result.Y = checked(virtualScreen.Bottom - result.Height);
			}
			if (result.Left < virtualScreen.Left)
			{
				result.X = virtualScreen.X;
			}
			if (result.Top < virtualScreen.Top)
			{
				result.Y = virtualScreen.Y;
			}
			if (result.Width > virtualScreen.Width)
			{
				result.Width = virtualScreen.Width;
			}
			if (result.Height > virtualScreen.Height)
			{
				result.Height = virtualScreen.Height;
			}
			return result;
		}

		/// <summary>
		/// The form is switched to Normal first so that setting Bounds defines its restore size,
		/// and only then is it maximized. The skip counter stops the resulting events from
		/// replacing m_oWindowBounds with intermediate values.
		/// </summary>
		private void LoadStateToForm()
		{
			this.SkipRecordStart();
			if (this.m_oForm.WindowState != FormWindowState.Normal)
			{
				this.m_oForm.WindowState = FormWindowState.Normal;
			}
			this.m_oForm.Bounds = this.m_oWindowBounds;
			if (this.m_Maximized)
			{
				this.m_oForm.WindowState = FormWindowState.Maximized;
			}
			this.m_oFullScreen.IsFullScreen = this.m_FullScreen;
			// The fields now hold valid loaded state, so the flags are set and a later Save can
			// write them back.
			this.m_HaveBounds = true;
			this.m_HaveMaximized = true;
			this.m_HaveFullScreen = true;
			this.SkipRecordStop();
		}

		/// <summary>
		/// The location and width are applied in Floating mode, and only then is the saved mode
		/// restored, so the stored position describes the floating window.
		/// </summary>
		private void LoadStateToStretchForm()
		{
			this.SkipRecordStart();
			if (this.m_oStretchForm.DisplayMode != StretchForm.DisplayModeEnum.Floating)
			{
				this.m_oStretchForm.DisplayMode = StretchForm.DisplayModeEnum.Floating;
			}
			this.m_oStretchForm.Location = this.m_oWindowBounds.Location;
			this.m_oStretchForm.ScaleToWidth(this.m_oWindowBounds.Width);
			if (this.m_lDisplayMode != StretchForm.DisplayModeEnum.Floating)
			{
				this.m_oStretchForm.DisplayMode = this.m_lDisplayMode;
			}
			this.m_HaveBounds = true;
			this.m_HaveDisplayMode = true;
			this.SkipRecordStop();
		}

		/// <summary>
		/// SaveStateFromForm always returns true here; the options path is tried first, and the
		/// settings store is used only when it fails.
		/// </summary>
		public bool Save()
		{
			if (!this.SaveStateFromForm())
			{
				return false;
			}
			if (!this.SaveStateFromVariablesModular())
			{
				if (!this.SaveStateFromVariables())
				{
					return false;
				}
			}
			return true;
		}

		private bool SaveStateFromForm()
		{
			if (this.m_lFormType == WindowState.FormTypeEnum.StretchForm)
			{
				this.m_oWindowBounds = this.m_oStretchForm.Bounds;
				this.m_HaveBounds = true;
				this.m_lDisplayMode = this.m_oStretchForm.DisplayMode;
				this.m_HaveDisplayMode = true;
			}
			return true;
		}

		/// <summary>
		/// Writes only into the option objects; it fails if there is no options object or the
		/// required captured values are missing. Height is written only for normal forms.
		/// </summary>
		private bool SaveStateFromVariablesModular()
		{
			if (this.m_oOptions == null)
			{
				return false;
			}
			if (!this.m_HaveBounds)
			{
				return false;
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				if (!this.m_HaveMaximized)
				{
					return false;
				}
				if (!this.m_HaveFullScreen)
				{
					return false;
				}
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.StretchForm && !this.m_HaveDisplayMode)
			{
				return false;
			}
			WindowStateOption oOptions = this.m_oOptions;
			oOptions.WindowLeft.Value = this.m_oWindowBounds.Left;
			oOptions.WindowTop.Value = this.m_oWindowBounds.Top;
			oOptions.WindowWidth.Value = this.m_oWindowBounds.Width;
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				oOptions.WindowHeight.Value = this.m_oWindowBounds.Height;
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				oOptions.Maximized.Value = this.m_Maximized;
				oOptions.FullScreen.Value = this.m_FullScreen;
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.StretchForm)
			{
				oOptions.DisplayMode.Value = this.m_lDisplayMode;
			}
			oOptions = null;
			return true;
		}

		/// <summary>
		/// Writes stop at the first failure, such as an empty program or window name, so earlier
		/// keys may already have been written.
		/// </summary>
		private bool SaveStateFromVariables()
		{
			if (!this.m_HaveBounds)
			{
				return false;
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				if (!this.m_HaveMaximized)
				{
					return false;
				}
				if (!this.m_HaveFullScreen)
				{
					return false;
				}
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.StretchForm && !this.m_HaveDisplayMode)
			{
				return false;
			}
			if (!this.SaveRegistrySetting(SETTING_LEFT, Conversions.ToString(this.m_oWindowBounds.Left)))
			{
				return false;
			}
			if (!this.SaveRegistrySetting(SETTING_TOP, Conversions.ToString(this.m_oWindowBounds.Top)))
			{
				return false;
			}
			if (!this.SaveRegistrySetting(SETTING_WIDTH, Conversions.ToString(this.m_oWindowBounds.Width)))
			{
				return false;
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				if (!this.SaveRegistrySetting(SETTING_HEIGHT, Conversions.ToString(this.m_oWindowBounds.Height)))
				{
					return false;
				}
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				if (!this.SaveRegistrySetting(SETTING_MAXIMIZED, this.m_Maximized.ToString()))
				{
					return false;
				}
				if (!this.SaveRegistrySetting(SETTING_FULLSCREEN, this.m_FullScreen.ToString()))
				{
					return false;
				}
			}
			if (this.m_lFormType == WindowState.FormTypeEnum.StretchForm)
			{
				if (!this.SaveRegistrySetting(SETTING_DISPLAYMODE, Conversions.ToString((int)this.m_lDisplayMode)))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reads from section "WindowState" under the program name. The key is the window name, a
		/// hyphen and the setting, so window "Main" and setting "Left" give "Main-Left". With
		/// either name empty, it returns "" and so reports a missing value.
		/// </summary>
		private string LoadRegistrySetting(string SettingName)
		{
			if (Operators.CompareString(this.m_sProgramName, "", false) == 0)
			{
				return "";
			}
			if (Operators.CompareString(this.m_sWindowName, "", false) == 0)
			{
				return "";
			}
			return Interaction.GetSetting(this.m_sProgramName, REGISTRY_SECTION, this.GetRegistrySettingKey(SettingName), "");
		}

		private bool SaveRegistrySetting(string SettingName, string SettingValue)
		{
			if (Operators.CompareString(this.m_sProgramName, "", false) == 0)
			{
				return false;
			}
			if (Operators.CompareString(this.m_sWindowName, "", false) == 0)
			{
				return false;
			}
			Interaction.SaveSetting(this.m_sProgramName, REGISTRY_SECTION, this.GetRegistrySettingKey(SettingName), SettingValue);
			return true;
		}

		private string GetRegistrySettingKey(string SettingName)
		{
			return this.m_sWindowName + "-" + SettingName;
		}

		/// <summary>
		/// Stretch forms always report false because they have no full-screen helper.
		/// </summary>
		public bool IsFullScreen
		{
			get
			{
				if (this.m_lFormType != WindowState.FormTypeEnum.NormalForm)
				{
					return false;
				}
				return this.m_oFullScreen.IsFullScreen;
			}
			set
			{
				if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
				{
					// Recording is suppressed while the mode flips, then done once afterwards, so
					// only the final state is captured.
					this.SkipRecordStart();
					this.m_oFullScreen.IsFullScreen = value;
					this.SkipRecordStop();
					this.RecordCurrentState();
				}
			}
		}

		public void FlipFullScreen()
		{
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				this.SkipRecordStart();
				this.m_oFullScreen.FlipState();
				this.SkipRecordStop();
				this.RecordCurrentState();
			}
		}

		private void SkipRecordStart()
		{
			this.m_lSkipRecordCount = checked(this.m_lSkipRecordCount + 1L);
		}

		private void SkipRecordStop()
		{
			this.m_lSkipRecordCount = checked(this.m_lSkipRecordCount - 1L);
		}

		/// <summary>
		/// Minimized windows are ignored entirely. Bounds are taken only in the Normal state, and
		/// while full screen is on the maximized flag keeps its earlier value, so leaving full
		/// screen can restore it.
		/// </summary>
		private void RecordCurrentState()
		{
			if (this.m_lFormType == WindowState.FormTypeEnum.NormalForm)
			{
				if (this.m_lSkipRecordCount <= 0L)
				{
					if (this.m_oForm.WindowState != FormWindowState.Minimized)
					{
						if (this.m_oForm.WindowState == FormWindowState.Normal)
						{
							this.m_oWindowBounds = this.m_oForm.Bounds;
							this.m_HaveBounds = true;
						}
						if (!this.m_oFullScreen.IsFullScreen)
						{
							this.m_Maximized = (this.m_oForm.WindowState == FormWindowState.Maximized);
							this.m_HaveMaximized = true;
						}
						this.m_FullScreen = this.m_oFullScreen.IsFullScreen;
						this.m_HaveFullScreen = true;
					}
				}
			}
		}

		private void m_oForm_LocationChanged(object sender, EventArgs e)
		{
			this.RecordCurrentState();
		}

		/// <summary>
		/// Subscribed but does nothing; recording happens on ResizeEnd and SizeChanged instead.
		/// </summary>
		private void m_oForm_ResizeBegin(object sender, EventArgs e)
		{
		}

		private void m_oForm_ResizeEnd(object sender, EventArgs e)
		{
			this.RecordCurrentState();
		}

		private void m_oForm_SizeChanged(object sender, EventArgs e)
		{
			this.RecordCurrentState();
		}

		/// <summary>
		/// Returns null when any stored value is missing or invalid in the settings store.
		/// </summary>
		public static WindowStateOption GetWindowStateNormalForm(string ProgramName, string WindowName)
		{
			return WindowState.GetWindowState(ProgramName, WindowName, WindowState.FormTypeEnum.NormalForm);
		}

		public static WindowStateOption GetWindowStateStretchForm(string ProgramName, string WindowName)
		{
			return WindowState.GetWindowState(ProgramName, WindowName, WindowState.FormTypeEnum.StretchForm);
		}

		/// <summary>
		/// Reads the settings store only, never an options object, and copies every field whatever
		/// the form type. So a normal form yields the default display mode, and a stretch form
		/// yields height 0 and false flags.
		/// </summary>
		private static WindowStateOption GetWindowState(string ProgramName, string WindowName, FormTypeEnum FormType)
		{
			WindowState windowState = new WindowState(ProgramName, WindowName, FormType);
			if (!windowState.LoadStateToVariables())
			{
				return null;
			}
			WindowStateOption windowStateOption = new WindowStateOption();
			WindowStateOption options = windowStateOption;
			options.WindowLeft.Value = windowState.m_oWindowBounds.X;
			options.WindowTop.Value = windowState.m_oWindowBounds.Y;
			options.WindowWidth.Value = windowState.m_oWindowBounds.Width;
			options.WindowHeight.Value = windowState.m_oWindowBounds.Height;
			options.Maximized.Value = windowState.m_Maximized;
			options.FullScreen.Value = windowState.m_FullScreen;
			options.DisplayMode.Value = windowState.m_lDisplayMode;
			options = null;
			return windowStateOption;
		}
	}
}
