/*
 * A Windows Forms window that turns a raw camera text file into a new text file by passing file
 * paths, four delimiter strings and a timecode flag to a native DLL function. Camera profiles hold
 * the delimiters; they are loaded into a list and combo box at construction, and choosing one
 * copies its delimiters into the text boxes. Saving a profile raises an event for another form,
 * and GenZeroToConvertRawForm takes the resulting camera back. The timecode flag and the two
 * dialog folders are read from the registry in the constructor and written back on close. Controls
 * are rescaled on every resize from fixed base rectangles and font sizes that Load sets up, so
 * Load must run before resizing gives sensible results.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace _norvoNo;

public partial class ConvertRawText : Form
{
	/// <summary>
	/// Shared helper that does all registry access, profile saving and deleting, combo box filling,
	/// message boxes and text box formatting for this form.
	/// </summary>
	private readonly PublicFunctions _publicFunctions;
	/// <summary>
	/// Every loaded or added profile; entries are matched to the combo box by their name field, so
	/// profile names act as keys.
	/// </summary>
	private readonly List<Camera> camerasList;
	/// <summary>
	/// Paths chosen in the file dialogs; these fields, not the text box contents, are what the
	/// conversion call receives.
	/// </summary>
	private string ogTxtName, newTxtName;
	private readonly string openFileDirectory, saveFileDirectory;
	/// <summary>
	/// Native converter taking input path, output path, time start/end and velocity start/end
	/// delimiters, and the timecode flag; strings are marshalled as ANSI with the cdecl convention,
	/// and it returns a pointer to an ANSI string shown in the hardware box.
	/// </summary>
	[DllImport("Resources\\valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern IntPtr ConvertInsta360txt(string cInTxtPath, string cOutTxtPath, string cParseTimeStart, string cParseTimeEnd, string cParseVelocityStart, string cParseVelocityEnd, bool includeTimecodes);

	[DllImport("Resources\\valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern IntPtr TestFunction(string cInTxtPath);

	private const string PeldeTorDLL = "Resources\\valtaLinCppDLL.dll";
	/// <summary>
	/// Kept in step with the check box by ckboxTimecodes_CheckedChanged and passed to the
	/// converter; its starting value is replaced from the registry in the constructor.
	/// </summary>
	private bool includeTimecodes = true;

	/// <summary>
	/// Base layout of the form and each control, in the units that ResizeControl scales from;
	/// GetAdjustableSizing fills them, and until then they are all zero.
	/// </summary>
	private Rectangle origRectForm;
	private Rectangle origRectbtnConvertTxt;
	private Rectangle origRectbtnDeleteCameraProfile;
	private Rectangle origRectbtnOpenNewFile;
	private Rectangle origRectbtnSaveCameraProfile;
	private Rectangle origRectbtnSaveFileLocation;
	private Rectangle origRectbtnSelectOgFile;
	private Rectangle origRectckboxTimecodes;
	private Rectangle origRectcmboxCameraSelection;
	private Rectangle origRectgpboxConversionSettings;
	private Rectangle origRectgpboxFileSelection;
	private Rectangle origRectgpboxRunProgram;
	private Rectangle origRectgpboxTextLineDelimiters;
	private Rectangle origRectlblAngularEnd;
	private Rectangle origRectlblAngularStart;
	private Rectangle origRectlblIncludeTimecodes;
	private Rectangle origRectlblOgCameraType;
	private Rectangle origRectlblTimeEnd;
	private Rectangle origRectlblTimeStart;
	private Rectangle origRectlblTitle;
	private Rectangle origRectprogressBar1;
	private Rectangle origRecttxtboxAngularEnd;
	private Rectangle origRecttxtboxAngularStart;
	private Rectangle origRecttxtboxNewFileName;
	private Rectangle origRecttxtboxOgFileName;
	private Rectangle origRecttxtboxHardware;
	private Rectangle origRecttxtboxTimeEnd;
	private Rectangle origRecttxtboxTimeStart;
	/// <summary>
	/// Base font sizes in points, scaled by ResizeControl together with the matching rectangles.
	/// </summary>
	private float origFontSizeForm;
	private float origFontSizebtnConvertTxt;
	private float origFontSizebtnDeleteCameraProfile;
	private float origFontSizebtnOpenNewFile;
	private float origFontSizebtnSaveCameraProfile;
	private float origFontSizebtnSaveFileLocation;
	private float origFontSizebtnSelectOgFile;
	private float origFontSizeckboxTimecodes;
	private float origFontSizecmboxCameraSelection;
	private float origFontSizegpboxConversionSettings;
	private float origFontSizegpboxFileSelection;
	private float origFontSizegpboxRunProgram;
	private float origFontSizegpboxTextLineDelimiters;
	private float origFontSizelblAngularEnd;
	private float origFontSizelblAngularStart;
	private float origFontSizelblIncludeTimecodes;
	private float origFontSizelblOgCameraType;
	private float origFontSizelblTimeEnd;
	private float origFontSizelblTimeStart;
	private float origFontSizelblTitle;
	private float origFontSizeprogressBar1;
	private float origFontSizetxtboxAngularEnd;
	private float origFontSizetxtboxAngularStart;
	private float origFontSizetxtboxNewFileName;
	private float origFontSizetxtboxOgFileName;
	private float origFontSizetxtboxHardware;
	private float origFontSizetxtboxTimeEnd;
	private float origFontSizetxtboxTimeStart;
	/// <summary>
	/// Extra font multiplier, fixed at 1 so it leaves sizes unchanged.
	/// </summary>
	private readonly float adjustFontScale = 1;
	/// <summary>
	/// 144 divided by the screen DPI, set in GetAdjustableSizing; at 96 DPI it is 1.5.
	/// </summary>
	private float fontDpiRatio = 1;

	/// <summary>
	/// Carries the profile list and the four delimiter strings (time start, time end, angular
	/// start, angular end) to whichever form subscribes.
	/// </summary>
	public event Action<List<Camera>, string, string, string, string> ConvertRawToGenZeroForm;
	/// <summary>
	/// Raised with the output path after a conversion.
	/// </summary>
	public event Action<string> SaveTxtFile;
	
	public ConvertRawText(PublicFunctions publicFunctions, Color backColor)
	{
		_publicFunctions = publicFunctions;
		// InitializeComponent runs before the registry reads, so the check box's CheckedChanged
		// handler is already wired when Checked is set below.
		InitializeComponent(backColor);
		camerasList = new List<Camera>();
		// Fills the list from the registry, passing Defaults.defaultCamera, and then mirrors the
		// names into the combo box.
		_publicFunctions.ReadAllFromRegistry(camerasList, Defaults.defaultCamera);
		_publicFunctions.PopulateComboBox(camerasList, cmboxCameraSelection);

		includeTimecodes = publicFunctions.ReadFromRegistry<bool>("Include_Timecodes_Converion_Form");
		// If the stored value is true, this fires ckboxTimecodes_CheckedChanged and the label
		// changes to "Yes"; if it is false, no event fires and the designer's "No" remains, which
		// matches.
		ckboxTimecodes.Checked = includeTimecodes;
		openFileDirectory = _publicFunctions.ReadFromRegistry<string>("Open_File_Directory");
		// An empty or missing registry value falls back to a Documents path built from the current
		// user name; the same applies to the save folder below.
		if (string.IsNullOrEmpty(openFileDirectory))
			openFileDirectory = @"C:\\Users\\" + Environment.UserName + @"\\Documents";
		saveFileDirectory = _publicFunctions.ReadFromRegistry<string>("Save_File_Directory");
		if (string.IsNullOrEmpty(saveFileDirectory))
			saveFileDirectory = @"C:\\Users\\" + Environment.UserName + @"\\Documents";
	}

	private void Form1_Load(object sender, EventArgs e)
	{
		// Base rectangles and font sizes are set here, not in the constructor, because
		// Screen.FromControl and the DPI reading need the window.
		GetAdjustableSizing();
		// Opening the output stays disabled until a conversion has run.
		_publicFunctions.EnableButton(btnOpenNewFile, false);
	}
	private void btnSelectOgFile_Click(object sender, EventArgs e)
	{
		using (OpenFileDialog openFileDialog = new OpenFileDialog())
		{
			openFileDialog.Filter = "Text Files|*.txt|All Files|*.*";
			openFileDialog.Title = "Select File to Convert";
			openFileDialog.InitialDirectory = openFileDirectory;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The path only changes when the user confirms; on cancel the previous path is
				// kept.
				ogTxtName = openFileDialog.FileName;
				txtboxOgFileName.Text = ogTxtName;
			}
		}
		// Runs even after a cancelled dialog, so the box is reformatted with the old path.
		_publicFunctions.ControlFormatting(txtboxOgFileName, ogTxtName);
	}
	private void btnSaveFileLocation_Click(object sender, EventArgs e)
	{
		using (SaveFileDialog saveFileDialog = new SaveFileDialog())
		{
			saveFileDialog.Filter = "Text Files|*.txt|All Files|*.*";
			saveFileDialog.Title = "Create New Text File";
			saveFileDialog.InitialDirectory = saveFileDirectory;
			// The built-in overwrite prompt is off because the custom message box below asks
			// instead.
			saveFileDialog.OverwritePrompt = false;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string filePath = saveFileDialog.FileName;

				if (File.Exists(filePath))
				{
					var result = _publicFunctions.CustomMessageBox(
						false,
						"Already Exists",
						"The file already exists.Do you want to overwrite it ?",
						false,
						new Button { Text = "Overwrite" },
						new Button { Text = "Cancel" }
					);
					// Any answer other than "Overwrite", including closing the box, leaves the
					// file and the stored path untouched.
					if (result != "Overwrite")
						return;
				}

				// Attempt to create the file (empty)
				using (File.CreateText(filePath))
				{
					MessageBox.Show("File created successfully at " + filePath, "File Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				newTxtName = saveFileDialog.FileName;
				txtboxNewFileName.Text = newTxtName;
			}
		}
		_publicFunctions.ControlFormatting(txtboxNewFileName, newTxtName);
	}
	private void btnSaveCameraProfile_Click(object sender, EventArgs e)
	{
		// Find returns null when no profile has the combo box text; the null goes to SaveProfile
		// as it is.
		Camera camera = camerasList.Find(u => u.name == cmboxCameraSelection.Text);
		string name = cmboxCameraSelection.Text;

		// The subscriber gets the delimiters from the text boxes as currently typed, not those
		// stored on the profile.
		ConvertRawToGenZeroForm?.Invoke(camerasList, txtboxTimeStart.Text, txtboxTimeEnd.Text, txtboxAngularStart.Text, txtboxAngularEnd.Text);

		_publicFunctions.SaveProfile(camera, camerasList, name);
	}
	/// <summary>
	/// Receives a camera built by another form: it is stored in memory, added to the combo box and
	/// written to the registry under the name given.
	/// </summary>
	public void GenZeroToConvertRawForm(Camera newCamera, string newName)
	{
		camerasList.Add(newCamera);
		cmboxCameraSelection.Items.Add(newName);
		_publicFunctions.WriteToRegistry(newCamera, newName);
		// Selecting the new name fires cmboxCameraSelection_SelectedIndexChanged_1, which copies
		// the new camera's delimiters into the text boxes.
		cmboxCameraSelection.SelectedItem = newName;
	}
	private void btnDeleteCameraProfile_Click(object sender, EventArgs e)
	{
		string selectedName = cmboxCameraSelection.Text;
		// Use the common delete method
		_publicFunctions.DeleteProfile(camerasList, selectedName, cmboxCameraSelection);
	}
	private void cmboxCameraSelection_SelectedIndexChanged_1(object sender, EventArgs e)
	{
		string selectedName = cmboxCameraSelection.Text;
		// Looks up by displayed name; if nothing matches, the text boxes keep whatever they held
		// before.
		Camera selectedCamera = camerasList.Find(u => u.name == selectedName);
		if (selectedCamera != null)
		{
			txtboxTimeStart.Text = selectedCamera.parseTimeStart;
			txtboxTimeEnd.Text = selectedCamera.parseTimeEnd;
			txtboxAngularStart.Text = selectedCamera.parseVelocityStart;
			txtboxAngularEnd.Text = selectedCamera.parseVelocityEnd;
		}
	}
	private void ckboxTimecodes_CheckedChanged(object sender, EventArgs e)
	{
		// The check box text doubles as its state label, showing "Yes" or "No".
		if (ckboxTimecodes.Checked)
		{
			includeTimecodes = true;
			ckboxTimecodes.Text = "Yes";
		}
		else
		{
			includeTimecodes = false;
			ckboxTimecodes.Text = "No";
		}
	}

	private void btnConvertTxt_Click(object sender, EventArgs e)
	{
		// Checks run in a fixed order and only the first empty field is reported before returning,
		// so the converter is never called with a blank input.
		if (string.IsNullOrEmpty(txtboxOgFileName.Text))
		{
			_publicFunctions.CustomMessageBox(false, "ERROR", "Please Select an Input File", false,
				new Button { Text = "OK" });
			return;
		}
		if (string.IsNullOrEmpty(txtboxNewFileName.Text))
		{
			_publicFunctions.CustomMessageBox(false, "ERROR", "Please Select an Hardware File", false,
				new Button { Text = "OK" });
			return;
		}
		if (string.IsNullOrEmpty(txtboxTimeStart.Text))
		{
			_publicFunctions.CustomMessageBox(false, "ERROR", "Please add a Start Delimiter for Time", false,
				new Button { Text = "OK" });
			return;
		}
		if (string.IsNullOrEmpty(txtboxTimeEnd.Text))
		{
			_publicFunctions.CustomMessageBox(false, "ERROR", "Please add a Stop Delimiter for Time", false,
				new Button { Text = "OK" });
			return;
		}
		if (string.IsNullOrEmpty(txtboxAngularStart.Text))
		{
			_publicFunctions.CustomMessageBox(false, "ERROR", "Please add a Start Delimiter for Angular Velocity", false,
				new Button { Text = "OK" });
			return;
		}
		if (string.IsNullOrEmpty(txtboxAngularEnd.Text))
		{
			_publicFunctions.CustomMessageBox(false, "ERROR", "Please add a Stop Delimiter for Angular Velocity", false,
				new Button { Text = "OK" });
			return;
		}
		// The bar only jumps from 0 to 100 around a blocking native call, so it marks completion
		// and shows no progress in between.
		progressBar1.Value = 0;

		// Passes the dialog path fields rather than the text box contents that were just checked.
		IntPtr returnIntPtr = ConvertInsta360txt(ogTxtName, newTxtName, txtboxTimeStart.Text, txtboxTimeEnd.Text, txtboxAngularStart.Text, txtboxAngularEnd.Text, includeTimecodes);
		// The native result is read as an ANSI string into managed memory and displayed.
		string returnValue = Marshal.PtrToStringAnsi(returnIntPtr);
		txtboxHardware.Text = returnValue;
		progressBar1.Value = 100;
		_publicFunctions.EnableButton(btnOpenNewFile, true);
		// Subscribers receive the output path from the text box.
		SaveTxtFile?.Invoke(txtboxNewFileName.Text);

	}

	private void btnOpenNewFile_Click(object sender, EventArgs e)
	{
		var filePath = newTxtName;
		try
		{
			// UseShellExecute lets the shell open the path with the program associated with its
			// extension; if that fails with a Win32Exception, a message is shown instead.
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(filePath) { UseShellExecute = true });
		}
		catch (System.ComponentModel.Win32Exception)
		{
			MessageBox.Show("File not found: " + filePath);
		}
	}

	/// <summary>
	/// Scales a control from its base rectangle by the ratio of the current client area to the base
	/// form size of 670 by 1086. For example, a 335 by 543 client area gives both ratios 0.5, so a
	/// base rectangle at (20, 43) sized 249 by 50 becomes (10, 21) sized 124 by 25.
	/// </summary>
	private void ResizeControl(Control control, Rectangle originalControlRect, float originalFontSize)
	{
		float widthRatio = (float)ClientRectangle.Width / origRectForm.Width;
		float heightRatio = (float)ClientRectangle.Height / origRectForm.Height;

		float newLocationX = originalControlRect.Location.X * widthRatio;
		float newLocationY = originalControlRect.Location.Y * heightRatio;
		control.Location = new Point((int)newLocationX, (int)newLocationY);
		control.Width = (int)(originalControlRect.Width * widthRatio);
		control.Height = (int)(originalControlRect.Height * heightRatio);

		// Fonts use the smaller of the two ratios so text shrinks with the tighter dimension and
		// does not overflow.
		float minRatio = widthRatio;

		if (widthRatio >= heightRatio)
			minRatio = heightRatio;

		// Continuing the example, a 10 point font at ratio 0.5 and 96 DPI gives 10 × 0.5 × 1.5 × 1
		// = 7.5 points.
		float minFont = originalFontSize * minRatio * fontDpiRatio * adjustFontScale;

		// A zero-height or zero-width client area, as when the window is minimised, gives a font
		// size of 0, which a Font cannot have, so the font is left as it is.
		if (minFont > 0.0)
		{
			Font newFont = new Font(control.Font.FontFamily, minFont, control.Font.Style);
			control.Font = newFont;
		}
	}

	private void Form1_Resize(object sender, EventArgs e)
	{
		// Both SizeChanged and Resize call this handler; after rescaling, the two path boxes are
		// reformatted to suit their new size.
		ResizeChildrenControls();
		_publicFunctions.ControlFormatting(txtboxOgFileName, ogTxtName);
		_publicFunctions.ControlFormatting(txtboxNewFileName, newTxtName);
	}
	/// <summary>
	/// Each control is scaled against the form's client area, including those inside group boxes,
	/// so child positions and group box positions use the same ratios.
	/// </summary>
	private void ResizeChildrenControls()
	{
		ResizeControl(btnConvertTxt, origRectbtnConvertTxt, origFontSizebtnConvertTxt);
		ResizeControl(btnDeleteCameraProfile, origRectbtnDeleteCameraProfile, origFontSizebtnDeleteCameraProfile);
		ResizeControl(btnOpenNewFile, origRectbtnOpenNewFile, origFontSizebtnOpenNewFile);
		ResizeControl(btnSaveCameraProfile, origRectbtnSaveCameraProfile, origFontSizebtnSaveCameraProfile);
		ResizeControl(btnSaveFileLocation, origRectbtnSaveFileLocation, origFontSizebtnSaveFileLocation);
		ResizeControl(btnSelectOgFile, origRectbtnSelectOgFile, origFontSizebtnSelectOgFile);
		ResizeControl(ckboxTimecodes, origRectckboxTimecodes, origFontSizeckboxTimecodes);
		ResizeControl(cmboxCameraSelection, origRectcmboxCameraSelection, origFontSizecmboxCameraSelection);
		ResizeControl(gpboxConversionSettings, origRectgpboxConversionSettings, origFontSizegpboxConversionSettings);
		ResizeControl(gpboxFileSelection, origRectgpboxFileSelection, origFontSizegpboxFileSelection);
		ResizeControl(gpboxRunProgram, origRectgpboxRunProgram, origFontSizegpboxRunProgram);
		ResizeControl(gpboxTextLineDelimiters, origRectgpboxTextLineDelimiters, origFontSizegpboxTextLineDelimiters);
		ResizeControl(lblAngularEnd, origRectlblAngularEnd, origFontSizelblAngularEnd);
		ResizeControl(lblAngularStart, origRectlblAngularStart, origFontSizelblAngularStart);
		ResizeControl(lblIncludeTimecodes, origRectlblIncludeTimecodes, origFontSizelblIncludeTimecodes);
		ResizeControl(lblOgCameraType, origRectlblOgCameraType, origFontSizelblOgCameraType);
		ResizeControl(lblTimeEnd, origRectlblTimeEnd, origFontSizelblTimeEnd);
		ResizeControl(lblTimeStart, origRectlblTimeStart, origFontSizelblTimeStart);
		ResizeControl(lblTitle, origRectlblTitle, origFontSizelblTitle);
		ResizeControl(progressBar1, origRectprogressBar1, origFontSizeprogressBar1);
		ResizeControl(txtboxAngularEnd, origRecttxtboxAngularEnd, origFontSizetxtboxAngularEnd);
		ResizeControl(txtboxAngularStart, origRecttxtboxAngularStart, origFontSizetxtboxAngularStart);
		ResizeControl(txtboxNewFileName, origRecttxtboxNewFileName, origFontSizetxtboxNewFileName);
		ResizeControl(txtboxOgFileName, origRecttxtboxOgFileName, origFontSizetxtboxOgFileName);
		ResizeControl(txtboxHardware, origRecttxtboxHardware, origFontSizetxtboxHardware);
		ResizeControl(txtboxTimeEnd, origRecttxtboxTimeEnd, origFontSizetxtboxTimeEnd);
		ResizeControl(txtboxTimeStart, origRecttxtboxTimeStart, origFontSizetxtboxTimeStart);
	}

	private void GetDefaultSizing()
	{

	}
	private void GetAdjustableSizing()
	{
		// Base layout at the 670 by 1086 design size; only the width and height of this rectangle
		// are used, as the denominators in ResizeControl.
		origRectForm = new Rectangle(380, 380, 670, 1086);
		origRectlblTitle = new Rectangle(14, 14, 625, 65);
		origRectgpboxFileSelection = new Rectangle(24, 94, 600, 150);
		origRectgpboxConversionSettings = new Rectangle(43, 272, 562, 166);
		origRectgpboxTextLineDelimiters = new Rectangle(43, 468, 562, 282);
		origRectgpboxRunProgram = new Rectangle(24, 780, 600, 221);
		origRecttxtboxNewFileName = new Rectangle(331, 35, 250, 35);
		origRecttxtboxOgFileName = new Rectangle(20, 35, 250, 35);
		origRectbtnSaveFileLocation = new Rectangle(331, 81, 250, 50);
		origRectbtnSelectOgFile = new Rectangle(20, 81, 250, 50);
		origRectckboxTimecodes = new Rectangle(477, 27, 71, 32);
		origRectcmboxCameraSelection = new Rectangle(193, 36, 350, 34);
		origRectlblIncludeTimecodes = new Rectangle(275, 27, 198, 28);
		origRectlblOgCameraType = new Rectangle(14, 44, 158, 28);
		origRecttxtboxAngularEnd = new Rectangle(220, 220, 320, 35);
		origRecttxtboxAngularStart = new Rectangle(220, 170, 320, 35);
		origRecttxtboxTimeStart = new Rectangle(220, 70, 320, 35);
		origRectlblAngularEnd = new Rectangle(10, 227, 183, 28);
		origRectlblAngularStart = new Rectangle(10, 177, 192, 28);
		origRectlblTimeStart = new Rectangle(10, 77, 163, 28);
		origRectprogressBar1 = new Rectangle(34, 116, 532, 34);
		origRecttxtboxHardware = new Rectangle(19, 173, 562, 30);
		origRectbtnOpenNewFile = new Rectangle(331, 43, 250, 50);
		origRectbtnConvertTxt = new Rectangle(20, 43, 249, 50);
		origRectbtnSaveCameraProfile = new Rectangle(19, 89, 231, 50);
		origRectbtnDeleteCameraProfile = new Rectangle(312, 89, 231, 50);
		origRecttxtboxTimeEnd = new Rectangle(220, 120, 320, 35);
		origRectlblTimeEnd = new Rectangle(11, 127, 154, 28);

		origFontSizeForm = 8;
		origFontSizelblTitle = 24;
		origFontSizegpboxFileSelection = 10;
		origFontSizegpboxConversionSettings = 10;
		origFontSizegpboxTextLineDelimiters = 10;
		origFontSizegpboxRunProgram = 10;
		origFontSizetxtboxNewFileName = 9;
		origFontSizetxtboxOgFileName = 9;
		origFontSizebtnSaveFileLocation = 10;
		origFontSizebtnSelectOgFile = 10;
		origFontSizeckboxTimecodes = 11;
		origFontSizecmboxCameraSelection = 10;
		origFontSizelblIncludeTimecodes = 11;
		origFontSizelblOgCameraType = 11;
		origFontSizetxtboxAngularEnd = 9;
		origFontSizetxtboxAngularStart = 9;
		origFontSizetxtboxTimeStart = 9;
		origFontSizelblAngularEnd = 11;
		origFontSizelblAngularStart = 11;
		origFontSizelblTimeStart = 11;
		origFontSizeprogressBar1 = 10;
		origFontSizetxtboxHardware = 9;
		origFontSizebtnOpenNewFile = 10;
		origFontSizebtnConvertTxt = 10;
		origFontSizebtnSaveCameraProfile = 10;
		origFontSizebtnDeleteCameraProfile = 10;
		origFontSizetxtboxTimeEnd = 9;
		origFontSizelblTimeEnd = 11;

		// The window is sized to two thirds of the smaller screen dimension while keeping the
		// 670:1086 shape. For example, on a 1920 by 1080 screen the height is 720 and the width
		// 720 × 0.617 ≈ 444.
		float screenHeight = Screen.FromControl(this).Bounds.Height;
		float screenWidth = Screen.FromControl(this).Bounds.Width;
		float ratError = (float)origRectForm.Width / origRectForm.Height;
		float newHeight;

		if (screenHeight < screenWidth)
			newHeight = screenHeight / 1.5F;
		else
			newHeight = screenWidth / 1.5F;

		float newWidth = newHeight * ratError;
		int finalHeight = (int)Math.Round(newHeight);
		int finalWidth = (int)Math.Round(newWidth);

		// ensure the form opens with the same aspect ratio as intended for the ratioKeeper to work
		float fontDpi;
		// Passing a zero window handle gives a Graphics object for the screen, from which the
		// horizontal DPI is read.
		using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
		{
			fontDpi = graphics.DpiX;
		}
		fontDpiRatio = 144F / fontDpi;
		// Setting Size raises the resize events, and the controls are then rescaled once more
		// below using the new fontDpiRatio.
		this.Size = new System.Drawing.Size(finalWidth, finalHeight);

		ResizeChildrenControls();
	}
    private void ConvertRawText_FormClosed(object sender, FormClosedEventArgs e)
    {
		// Both folder fields are readonly and set only in the constructor, so what is written back
		// is the value read at startup or its Documents fallback.
		_publicFunctions.WriteToRegistry(includeTimecodes, "Include_Timecodes_Converion_Form");
		if (openFileDirectory != null)
			_publicFunctions.WriteToRegistry(openFileDirectory, "Open_File_Directory");
		if (saveFileDirectory != null)
			_publicFunctions.WriteToRegistry(saveFileDirectory, "Save_File_Directory");
		// Hands the form to the helper so it can record the last used profile of type Camera.
		_publicFunctions.SetLastSavedProfile<Camera>(this);
    }
	/// <summary>
	/// Lets other code put delimiter values into the four text boxes directly, without selecting a
	/// profile.
	/// </summary>
	public void SetCameraValues(string timeStart, string timeEnd, string angularStart, string angularEnd)
	{
		txtboxTimeStart.Text = timeStart;
		txtboxTimeEnd.Text = timeEnd;
		txtboxAngularStart.Text = angularStart;
		txtboxAngularEnd.Text = angularEnd;
	}
}
