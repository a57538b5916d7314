
/*
 * Sets up the input menu's separator, byte-position, value-type, response, unit and axis submenus,
 * and hooks each item to its handler.
 */
namespace _norvoNo;

partial class GUI_Settings
{
	

	/// <summary>
	/// In each type combo box, index 0 is "not included"; indexes 1 to 8 are the numeric types.
	/// </summary>
	private void InitializeComponentPart3()
   {
      menuInputTimecodesMilliseconds.Text = "mmm";
      menuInputTimecodesMilliseconds.Click += menuInputTimecodesMilliseconds_Click;
      tlstrpTimeSeparator.Name = "tlstrpTimeSeparator";
      tlstrpTimeSeparator.Size = new System.Drawing.Size(192, 6);
      menuInputTimecodesTimeDelim.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuInputTimecodesDelimTimeSpace,
                menuInputTimecodesDelimTimeNewLine,
                menuInputTimecodesDelimTimeTab,
                menuInputTimecodesDelimTimeUnderscore,
                menuInputTimecodesDelimTimeComma,
                menuInputTimecodesDelimTimePeriod,
                menuInputTimecodesDelimTimeColon,
                menuInputTimecodesDelimTimeSemiColon,
                menuInputTimecodesDelimTimeDash,
                menuInputTimecodesDelimTimePipe,
                menuInputTimecodesDelimTimeStar,
                menuInputTimecodesDelimTimeEquals,
                menuInputTimecodesDelimTimePercent,
                menuInputTimecodesDelimTimeMoney});
      menuInputTimecodesTimeDelim.Name = "menuInputTimecodesTimeDelim";
      menuInputTimecodesTimeDelim.Size = new System.Drawing.Size(195, 22);
      menuInputTimecodesTimeDelim.Text = "Time Separator";
      // 
      // menuInputTimecodesDelimTimeMoney
      // 
      menuInputTimecodesDelimTimeMoney.CheckOnClick = true;
      menuInputTimecodesDelimTimeMoney.Name = "menuInputTimecodesDelimTimeMoney";
      menuInputTimecodesDelimTimeMoney.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeMoney.Text = "[ $ ] money";
      menuInputTimecodesDelimTimeMoney.Click += menuInputTimecodesDelimTimeMoney_Click;
      // 
      // menuInputTimecodesDelimTimePercent
      // 
      menuInputTimecodesDelimTimePercent.CheckOnClick = true;
      menuInputTimecodesDelimTimePercent.Name = "menuInputTimecodesDelimTimePercent";
      menuInputTimecodesDelimTimePercent.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimePercent.Text = "[ % ] percent";
      menuInputTimecodesDelimTimePercent.Click += menuInputTimecodesDelimTimePercent_Click;
      // 
      // menuInputTimecodesDelimTimeEquals
      // 
      menuInputTimecodesDelimTimeEquals.CheckOnClick = true;
      menuInputTimecodesDelimTimeEquals.Name = "menuInputTimecodesDelimTimeEquals";
      menuInputTimecodesDelimTimeEquals.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeEquals.Text = "[ = ] equals";
      menuInputTimecodesDelimTimeEquals.Click += menuInputTimecodesDelimTimeEquals_Click;
      // 
      // menuInputTimecodesDelimTimeStar
      // 
      menuInputTimecodesDelimTimeStar.CheckOnClick = true;
      menuInputTimecodesDelimTimeStar.Name = "menuInputTimecodesDelimTimeStar";
      menuInputTimecodesDelimTimeStar.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeStar.Text = "[ * ] star";
      menuInputTimecodesDelimTimeStar.Click += menuInputTimecodesDelimTimeStar_Click;
      // 
      // menuInputTimecodesDelimTimePipe
      // 
      menuInputTimecodesDelimTimePipe.CheckOnClick = true;
      menuInputTimecodesDelimTimePipe.Name = "menuInputTimecodesDelimTimePipe";
      menuInputTimecodesDelimTimePipe.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimePipe.Text = "[ | ] pipe";
      menuInputTimecodesDelimTimePipe.Click += menuInputTimecodesDelimTimePipe_Click;
      // 
      // menuInputTimecodesDelimTimeDash
      // 
      menuInputTimecodesDelimTimeDash.CheckOnClick = true;
      menuInputTimecodesDelimTimeDash.Name = "menuInputTimecodesDelimTimeDash";
      menuInputTimecodesDelimTimeDash.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeDash.Text = "[ - ] dash";
      menuInputTimecodesDelimTimeDash.Click += menuInputTimecodesDelimTimeDash_Click;
      // 
      // menuInputTimecodesDelimTimeSemiColon
      // 
      menuInputTimecodesDelimTimeSemiColon.CheckOnClick = true;
      menuInputTimecodesDelimTimeSemiColon.Name = "menuInputTimecodesDelimTimeSemiColon";
      menuInputTimecodesDelimTimeSemiColon.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeSemiColon.Text = "[ ; ] semicolon";
      menuInputTimecodesDelimTimeSemiColon.Click += menuInputTimecodesDelimTimeSemiColon_Click;
      // 
      // menuInputTimecodesDelimTimeColon
      // 
      menuInputTimecodesDelimTimeColon.CheckOnClick = true;
      menuInputTimecodesDelimTimeColon.Name = "menuInputTimecodesDelimTimeColon";
      menuInputTimecodesDelimTimeColon.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeColon.Text = "[ : ] colon";
      menuInputTimecodesDelimTimeColon.Click += menuInputTimecodesDelimTimeColon_Click;
      // 
      // menuInputTimecodesDelimTimePeriod
      // 
      menuInputTimecodesDelimTimePeriod.CheckOnClick = true;
      menuInputTimecodesDelimTimePeriod.Name = "menuInputTimecodesDelimTimePeriod";
      menuInputTimecodesDelimTimePeriod.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimePeriod.Text = "[ . ] period";
      menuInputTimecodesDelimTimePeriod.Click += menuInputTimecodesDelimTimePeriod_Click;
      // 
      // menuInputTimecodesDelimTimeComma
      // 
      menuInputTimecodesDelimTimeComma.CheckOnClick = true;
      menuInputTimecodesDelimTimeComma.Name = "menuInputTimecodesDelimTimeComma";
      menuInputTimecodesDelimTimeComma.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeComma.Text = "[ , ] comma";
      menuInputTimecodesDelimTimeComma.Click += menuInputTimecodesDelimTimeComma_Click;
      // 
      // menuInputTimecodesDelimTimeUnderscore
      // 
      menuInputTimecodesDelimTimeUnderscore.CheckOnClick = true;
      menuInputTimecodesDelimTimeUnderscore.Name = "menuInputTimecodesDelimTimeUnderscore";
      menuInputTimecodesDelimTimeUnderscore.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeUnderscore.Text = "[ _ ] underscore";
      menuInputTimecodesDelimTimeUnderscore.Click += menuInputTimecodesDelimTimeUnderscore_Click;
      // 
      // menuInputTimecodesDelimTimeTab
      // 
      menuInputTimecodesDelimTimeTab.CheckOnClick = true;
      menuInputTimecodesDelimTimeTab.Name = "menuInputTimecodesDelimTimeTab";
      menuInputTimecodesDelimTimeTab.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeTab.Text = "[ \\t ] tab";
      menuInputTimecodesDelimTimeTab.Click += menuInputTimecodesDelimTimeTab_Click;
      // 
      // menuInputTimecodesDelimTimeNewLine
      // 
      menuInputTimecodesDelimTimeNewLine.CheckOnClick = true;
      menuInputTimecodesDelimTimeNewLine.Name = "menuInputTimecodesDelimTimeNewLine";
      menuInputTimecodesDelimTimeNewLine.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeNewLine.Text = "[ \\n ] newline";
      menuInputTimecodesDelimTimeNewLine.Click += menuInputTimecodesDelimTimeNewLine_Click;
      // 
      // menuInputTimecodesDelimTimeSpace
      // 
      menuInputTimecodesDelimTimeSpace.CheckOnClick = true;
      menuInputTimecodesDelimTimeSpace.Name = "menuInputTimecodesDelimTimeSpace";
      menuInputTimecodesDelimTimeSpace.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimTimeSpace.Text = "[   ] space";
      menuInputTimecodesDelimTimeSpace.Click += menuInputTimecodesDelimTimeSpace_Click;
      // 
      // menuInputTimecodesMillisDelim
      // 
      menuInputTimecodesMillisDelim.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuInputTimecodesDelimMillisSpace,
                menuInputTimecodesDelimMillisNewLine,
                menuInputTimecodesDelimMillisTab,
                menuInputTimecodesDelimMillisUnderscore,
                menuInputTimecodesDelimMillisComma,
                menuInputTimecodesDelimMillisPeriod,
                menuInputTimecodesDelimMillisColon,
                menuInputTimecodesDelimMillisSemiColon,
                menuInputTimecodesDelimMillisDash,
                menuInputTimecodesDelimMillisPipe,
                menuInputTimecodesDelimMillisStar,
                menuInputTimecodesDelimMillisEquals,
                menuInputTimecodesDelimMillisPercent,
                menuInputTimecodesDelimMillisMoney});
      menuInputTimecodesMillisDelim.Name = "menuInputTimecodesMillisDelim";
      menuInputTimecodesMillisDelim.Size = new System.Drawing.Size(195, 22);
      menuInputTimecodesMillisDelim.Text = "Millis Separator";
      // 
      // menuInputTimecodesDelimMillisSpace
      // 
      menuInputTimecodesDelimMillisSpace.CheckOnClick = true;
      menuInputTimecodesDelimMillisSpace.Name = "menuInputTimecodesDelimMillisSpace";
      menuInputTimecodesDelimMillisSpace.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisSpace.Text = "[   ] space";
      menuInputTimecodesDelimMillisSpace.Click += menuInputTimecodesDelimMillisSpace_Click;
      // 
      // menuInputTimecodesDelimMillisNewLine
      // 
      menuInputTimecodesDelimMillisNewLine.CheckOnClick = true;
      menuInputTimecodesDelimMillisNewLine.Name = "menuInputTimecodesDelimMillisNewLine";
      menuInputTimecodesDelimMillisNewLine.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisNewLine.Text = "[ \\n ] newline";
      menuInputTimecodesDelimMillisNewLine.Click += menuInputTimecodesDelimMillisNewLine_Click;
      // 
      // menuInputTimecodesDelimMillisTab
      // 
      menuInputTimecodesDelimMillisTab.CheckOnClick = true;
      menuInputTimecodesDelimMillisTab.Name = "menuInputTimecodesDelimMillisTab";
      menuInputTimecodesDelimMillisTab.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisTab.Text = "[ \\t ] tab";
      menuInputTimecodesDelimMillisTab.Click += menuInputTimecodesDelimMillisTab_Click;
      // 
      // menuInputTimecodesDelimMillisUnderscore
      // 
      menuInputTimecodesDelimMillisUnderscore.CheckOnClick = true;
      menuInputTimecodesDelimMillisUnderscore.Name = "menuInputTimecodesDelimMillisUnderscore";
      menuInputTimecodesDelimMillisUnderscore.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisUnderscore.Text = "[ _ ] underscore";
      menuInputTimecodesDelimMillisUnderscore.Click += menuInputTimecodesDelimMillisUnderscore_Click;
      // 
      // menuInputTimecodesDelimMillisComma
      // 
      menuInputTimecodesDelimMillisComma.CheckOnClick = true;
      menuInputTimecodesDelimMillisComma.Name = "menuInputTimecodesDelimMillisComma";
      menuInputTimecodesDelimMillisComma.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisComma.Text = "[ , ] comma";
      menuInputTimecodesDelimMillisComma.Click += menuInputTimecodesDelimMillisComma_Click;
      // 
      // menuInputTimecodesDelimMillisPeriod
      // 
      menuInputTimecodesDelimMillisPeriod.CheckOnClick = true;
      menuInputTimecodesDelimMillisPeriod.Name = "menuInputTimecodesDelimMillisPeriod";
      menuInputTimecodesDelimMillisPeriod.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisPeriod.Text = "[ . ] period";
      menuInputTimecodesDelimMillisPeriod.Click += menuInputTimecodesDelimMillisPeriod_Click;
      // 
      // menuInputTimecodesDelimMillisColon
      // 
      menuInputTimecodesDelimMillisColon.CheckOnClick = true;
      menuInputTimecodesDelimMillisColon.Name = "menuInputTimecodesDelimMillisColon";
      menuInputTimecodesDelimMillisColon.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisColon.Text = "[ : ] colon";
      menuInputTimecodesDelimMillisColon.Click += menuInputTimecodesDelimMillisColon_Click;
      // 
      // menuInputTimecodesDelimMillisSemiColon
      // 
      menuInputTimecodesDelimMillisSemiColon.CheckOnClick = true;
      menuInputTimecodesDelimMillisSemiColon.Name = "menuInputTimecodesDelimMillisSemiColon";
      menuInputTimecodesDelimMillisSemiColon.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisSemiColon.Text = "[ ; ] semicolon";
      menuInputTimecodesDelimMillisSemiColon.Click += menuInputTimecodesDelimMillisSemiColon_Click;
      // 
      // menuInputTimecodesDelimMillisDash
      // 
      menuInputTimecodesDelimMillisDash.CheckOnClick = true;
      menuInputTimecodesDelimMillisDash.Name = "menuInputTimecodesDelimMillisDash";
      menuInputTimecodesDelimMillisDash.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisDash.Text = "[ - ] dash";
      menuInputTimecodesDelimMillisDash.Click += menuInputTimecodesDelimMillisDash_Click;
      // 
      // menuInputTimecodesDelimMillisPipe
      // 
      menuInputTimecodesDelimMillisPipe.CheckOnClick = true;
      menuInputTimecodesDelimMillisPipe.Name = "menuInputTimecodesDelimMillisPipe";
      menuInputTimecodesDelimMillisPipe.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisPipe.Text = "[ | ] pipe";
      menuInputTimecodesDelimMillisPipe.Click += menuInputTimecodesDelimMillisPipe_Click;
      // 
      // menuInputTimecodesDelimMillisStar
      // 
      menuInputTimecodesDelimMillisStar.CheckOnClick = true;
      menuInputTimecodesDelimMillisStar.Name = "menuInputTimecodesDelimMillisStar";
      menuInputTimecodesDelimMillisStar.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisStar.Text = "[ * ] star";
      menuInputTimecodesDelimMillisStar.Click += menuInputTimecodesDelimMillisStar_Click;
      // 
      // menuInputTimecodesDelimMillisEquals
      // 
      menuInputTimecodesDelimMillisEquals.CheckOnClick = true;
      menuInputTimecodesDelimMillisEquals.Name = "menuInputTimecodesDelimMillisEquals";
      menuInputTimecodesDelimMillisEquals.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisEquals.Text = "[ = ] equals";
      menuInputTimecodesDelimMillisEquals.Click += menuInputTimecodesDelimMillisEquals_Click;
      // 
      // menuInputTimecodesDelimMillisPercent
      // 
      menuInputTimecodesDelimMillisPercent.CheckOnClick = true;
      menuInputTimecodesDelimMillisPercent.Name = "menuInputTimecodesDelimMillisPercent";
      menuInputTimecodesDelimMillisPercent.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisPercent.Text = "[ % ] percent";
      menuInputTimecodesDelimMillisPercent.Click += menuInputTimecodesDelimMillisPercent_Click;
      // 
      // menuInputTimecodesDelimMillisMoney
      // 
      menuInputTimecodesDelimMillisMoney.CheckOnClick = true;
      menuInputTimecodesDelimMillisMoney.Name = "menuInputTimecodesDelimMillisMoney";
      menuInputTimecodesDelimMillisMoney.Size = new System.Drawing.Size(163, 22);
      menuInputTimecodesDelimMillisMoney.Text = "[ $ ] money";
      menuInputTimecodesDelimMillisMoney.Click += menuInputTimecodesDelimMillisMoney_Click;
      // 
      // tlstrpFormatSeparator
      // 
      tlstrpFormatSeparator.Name = "tlstrpFormatSeparator";
      tlstrpFormatSeparator.Size = new System.Drawing.Size(192, 6);
      // 
      // menuInputTimecodesFormatHeader
      // 
      menuInputTimecodesFormatHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputTimecodesFormatHeader.Name = "menuInputTimecodesFormatHeader";
      menuInputTimecodesFormatHeader.Size = new System.Drawing.Size(195, 22);
      menuInputTimecodesFormatHeader.Text = "Format";
      // 
      // menutxtboxInputTimecodesFormat
      // 
      menutxtboxInputTimecodesFormat.ForeColor = System.Drawing.SystemColors.WindowFrame;
      menutxtboxInputTimecodesFormat.Name = "menutxtboxInputTimecodesFormat";
      menutxtboxInputTimecodesFormat.ReadOnly = true;
      menutxtboxInputTimecodesFormat.Size = new System.Drawing.Size(maxQueueSize, 23);
      menutxtboxInputTimecodesFormat.Text = "HH:MM:SS.mmm";
      // 
      // tlstrpInputTimecodes
      // 
      tlstrpInputTimecodes.Name = "tlstrpInputTimecodes";
      tlstrpInputTimecodes.Size = new System.Drawing.Size(192, 6);
      // 
      // menuInputTimecodesStartByteHeader
      // 
      menuInputTimecodesStartByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputTimecodesStartByteHeader.Name = "menuInputTimecodesStartByteHeader";
      menuInputTimecodesStartByteHeader.Size = new System.Drawing.Size(195, 22);
      menuInputTimecodesStartByteHeader.Text = "Byte Start Position";
      // 
      // menutxtboxInputTimecodesStartByte
      // 
      menutxtboxInputTimecodesStartByte.ForeColor = System.Drawing.SystemColors.WindowText;
      menutxtboxInputTimecodesStartByte.Name = "menutxtboxInputTimecodesStartByte";
      menutxtboxInputTimecodesStartByte.Size = new System.Drawing.Size(maxQueueSize, 23);
      menutxtboxInputTimecodesStartByte.KeyDown += menutxtboxInputTimecodesStartByte_KeyDown;
      menutxtboxInputTimecodesStartByte.TextChanged += menutxtboxInputTimecodesStartByte_TextChanged;
      // 
      // menuInputTimecodesEndByteHeader
      // 
      menuInputTimecodesEndByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputTimecodesEndByteHeader.Name = "menuInputTimecodesEndByteHeader";
      menuInputTimecodesEndByteHeader.Size = new System.Drawing.Size(195, 22);
      menuInputTimecodesEndByteHeader.Text = "Type";
      // 
      // menucmboxInputTimecodeType
      // 
      menucmboxInputTimecodeType.Items.AddRange(new object[] {
                "not included",
                "Int16 (short): 2 bytes",
                "UInt16 (ushort): 2 bytes",
                "Int32 (int): 4 bytes",
                "UInt32 (uint): 4 bytes",
                "Single (float): 4 bytes",
                "Int64 (long): 8 bytes",
                "UInt64 (ulong): 8 bytes",
                "Double (double): 8 bytes"

            });
      menucmboxInputTimecodeType.Name = "menucmboxInputTimecodeType";
      menucmboxInputTimecodeType.Size = new System.Drawing.Size(135, 23);
      menucmboxInputTimecodeType.SelectedIndexChanged += menucmboxInputTimecodeType_SelectedIndexChanged;
      // 
      // menuInputFrames
      // 
      menuInputFrames.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuInputFramesNone,
                menuInputFramesWithTimecode,
                menuInputFramesOwn,
                tlstrpTimecodeSeparator,
                menuInputFramesTimeDelim,
                tlstrpFramePos,
                menuInputFramesStartByteHeader,
                menutxtboxInputFramesStartByte,
                menuInputFramesEndByteHeader,
                menucmboxInputFramesType});
      menuInputFrames.Name = "menuInputFrames";
      menuInputFrames.Size = new System.Drawing.Size(212, 22);
      menuInputFrames.Text = "Frames";
      // 
      // menuInputFramesNone
      // 
      menuInputFramesNone.CheckOnClick = true;
      menuInputFramesNone.Name = "menuInputFramesNone";
      menuInputFramesNone.Size = new System.Drawing.Size(195, 22);
      menuInputFramesNone.Text = "none\t   ";
      menuInputFramesNone.Click += menuInputFramesNone_Click;
      // 
      // menuInputFramesWithTimecode
      // 
      menuInputFramesWithTimecode.CheckOnClick = true;
      menuInputFramesWithTimecode.Name = "menuInputFramesWithTimecode";
      menuInputFramesWithTimecode.Size = new System.Drawing.Size(195, 22);
      menuInputFramesWithTimecode.Text = "with timecode";
      menuInputFramesWithTimecode.Click += menuInputFramesWithTimecode_Click;
      // 
      // menuInputFramesOwn
      // 
      menuInputFramesOwn.CheckOnClick = true;
      menuInputFramesOwn.Name = "menuInputFramesOwn";
      menuInputFramesOwn.Size = new System.Drawing.Size(195, 22);
      menuInputFramesOwn.Text = "own unit";
      menuInputFramesOwn.Click += menuInputFramesOwn_Click;
      // 
      // tlstrpTimecodeSeparator
      // 
      tlstrpTimecodeSeparator.Name = "tlstrpTimecodeSeparator";
      tlstrpTimecodeSeparator.Size = new System.Drawing.Size(192, 6);
      // 
      // menuInputFramesTimeDelim
      // 
      menuInputFramesTimeDelim.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuDelimFrameSpace,
                menuDelimFrameNewLine,
                menuDelimFrameTab,
                menuDelimFrameUnderscore,
                menuDelimFrameComma,
                menuDelimFramePeriod,
                menuDelimFrameColon,
                menuDelimFrameSemiColon,
                menuDelimFrameDash,
                menuDelimFramePipe,
                menuDelimFrameStar,
                menuDelimFrameEquals,
                menuDelimFramePercent,
                menuDelimFrameMoney});
      menuInputFramesTimeDelim.Name = "menuInputFramesTimeDelim";
      menuInputFramesTimeDelim.Size = new System.Drawing.Size(195, 22);
      menuInputFramesTimeDelim.Text = "Timecode Separator";
      // 
      // menuDelimFrameSpace
      // 
      menuDelimFrameSpace.CheckOnClick = true;
      menuDelimFrameSpace.Name = "menuDelimFrameSpace";
      menuDelimFrameSpace.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameSpace.Text = "[   ] space";
      menuDelimFrameSpace.Click += menuDelimFrameSpace_Click;
      // 
      // menuDelimFrameNewLine
      // 
      menuDelimFrameNewLine.CheckOnClick = true;
      menuDelimFrameNewLine.Name = "menuDelimFrameNewLine";
      menuDelimFrameNewLine.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameNewLine.Text = "[ \\n ] newline";
      menuDelimFrameNewLine.Click += menuDelimFrameNewLine_Click;
      // 
      // menuDelimFrameTab
      // 
      menuDelimFrameTab.CheckOnClick = true;
      menuDelimFrameTab.Name = "menuDelimFrameTab";
      menuDelimFrameTab.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameTab.Text = "[ \\t ] tab";
      menuDelimFrameTab.Click += menuDelimFrameTab_Click;
      // 
      // menuDelimFrameUnderscore
      // 
      menuDelimFrameUnderscore.CheckOnClick = true;
      menuDelimFrameUnderscore.Name = "menuDelimFrameUnderscore";
      menuDelimFrameUnderscore.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameUnderscore.Text = "[ _ ] underscore";
      menuDelimFrameUnderscore.Click += menuDelimFrameUnderscore_Click;
      // 
      // menuDelimFrameComma
      // 
      menuDelimFrameComma.CheckOnClick = true;
      menuDelimFrameComma.Name = "menuDelimFrameComma";
      menuDelimFrameComma.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameComma.Text = "[ , ] comma";
      menuDelimFrameComma.Click += menuDelimFrameComma_Click;
      // 
      // menuDelimFramePeriod
      // 
      menuDelimFramePeriod.CheckOnClick = true;
      menuDelimFramePeriod.Name = "menuDelimFramePeriod";
      menuDelimFramePeriod.Size = new System.Drawing.Size(163, 22);
      menuDelimFramePeriod.Text = "[ . ] period";
      menuDelimFramePeriod.Click += menuDelimFramePeriod_Click;
      // 
      // menuDelimFrameColon
      // 
      menuDelimFrameColon.CheckOnClick = true;
      menuDelimFrameColon.Name = "menuDelimFrameColon";
      menuDelimFrameColon.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameColon.Text = "[ : ] colon";
      menuDelimFrameColon.Click += menuDelimFrameColon_Click;
      // 
      // menuDelimFrameSemiColon
      // 
      menuDelimFrameSemiColon.CheckOnClick = true;
      menuDelimFrameSemiColon.Name = "menuDelimFrameSemiColon";
      menuDelimFrameSemiColon.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameSemiColon.Text = "[ ; ] semicolon";
      menuDelimFrameSemiColon.Click += menuDelimFrameSemiColon_Click;
      // 
      // menuDelimFrameDash
      // 
      menuDelimFrameDash.CheckOnClick = true;
      menuDelimFrameDash.Name = "menuDelimFrameDash";
      menuDelimFrameDash.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameDash.Text = "[ - ] dash";
      menuDelimFrameDash.Click += menuDelimFrameDash_Click;
      // 
      // menuDelimFramePipe
      // 
      menuDelimFramePipe.CheckOnClick = true;
      menuDelimFramePipe.Name = "menuDelimFramePipe";
      menuDelimFramePipe.Size = new System.Drawing.Size(163, 22);
      menuDelimFramePipe.Text = "[ | ] pipe";
      menuDelimFramePipe.Click += menuDelimFramePipe_Click;
      // 
      // menuDelimFrameStar
      // 
      menuDelimFrameStar.CheckOnClick = true;
      menuDelimFrameStar.Name = "menuDelimFrameStar";
      menuDelimFrameStar.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameStar.Text = "[ * ] star";
      menuDelimFrameStar.Click += menuDelimFrameStar_Click;
      // 
      // menuDelimFrameEquals
      // 
      menuDelimFrameEquals.CheckOnClick = true;
      menuDelimFrameEquals.Name = "menuDelimFrameEquals";
      menuDelimFrameEquals.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameEquals.Text = "[ = ] equals";
      menuDelimFrameEquals.Click += menuDelimFrameEquals_Click;
      // 
      // menuDelimFramePercent
      // 
      menuDelimFramePercent.CheckOnClick = true;
      menuDelimFramePercent.Name = "menuDelimFramePercent";
      menuDelimFramePercent.Size = new System.Drawing.Size(163, 22);
      menuDelimFramePercent.Text = "[ % ] percent";
      menuDelimFramePercent.Click += menuDelimFramePercent_Click;
      // 
      // menuDelimFrameMoney
      // 
      menuDelimFrameMoney.CheckOnClick = true;
      menuDelimFrameMoney.Name = "menuDelimFrameMoney";
      menuDelimFrameMoney.Size = new System.Drawing.Size(163, 22);
      menuDelimFrameMoney.Text = "[ $ ] money";
      menuDelimFrameMoney.Click += menuDelimFrameMoney_Click;
      // 
      // tlstrpFramePos
      // 
      tlstrpFramePos.Name = "tlstrpFramePos";
      tlstrpFramePos.Size = new System.Drawing.Size(192, 6);
      // 
      // menuInputFramesStartByteHeader
      // 
      menuInputFramesStartByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputFramesStartByteHeader.Name = "menuInputFramesStartByteHeader";
      menuInputFramesStartByteHeader.Size = new System.Drawing.Size(195, 22);
      menuInputFramesStartByteHeader.Text = "Byte Start Position";
      // 
      // menutxtboxInputFramesStartByte
      // 
      menutxtboxInputFramesStartByte.ForeColor = System.Drawing.SystemColors.WindowText;
      menutxtboxInputFramesStartByte.Name = "menutxtboxInputFramesStartByte";
      menutxtboxInputFramesStartByte.Size = new System.Drawing.Size(maxQueueSize, 23);
      menutxtboxInputFramesStartByte.KeyDown += menutxtboxInputFramesStartByte_KeyDown;
      menutxtboxInputFramesStartByte.TextChanged += menutxtboxInputFramesStartByte_TextChanged;
      // 
      // menuInputFramesEndByteHeader
      // 
      menuInputFramesEndByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputFramesEndByteHeader.Name = "menuInputFramesEndByteHeader";
      menuInputFramesEndByteHeader.Size = new System.Drawing.Size(195, 22);
      menuInputFramesEndByteHeader.Text = "Type";
      // 
      // menucmboxInputFramesType
      // 
      menucmboxInputFramesType.Items.AddRange(new object[] {
                "not included",
                "Int16 (short): 2 bytes",
                "UInt16 (ushort): 2 bytes",
                "Int32 (int): 4 bytes",
                "UInt32 (uint): 4 bytes",
                "Single (float): 4 bytes",
                "Int64 (long): 8 bytes",
                "UInt64 (ulong): 8 bytes",
                "Double (double): 8 bytes"
         });
      menucmboxInputFramesType.Name = "menucmboxInputFramesType";
      menucmboxInputFramesType.Size = new System.Drawing.Size(135, 23);
      menucmboxInputFramesType.SelectedIndexChanged += menucmboxInputFramesType_SelectedIndexChanged;
      // 
      // menuInputResponse
      // 
      menuInputResponse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuInputResponseNone,
                menuInputResponseTimestamp,
                menuInputResponseFrames,
                menuInputResponseMessage,
                tlstrpResponseMessage,
                menuInputResponseMessageHeader,
                menutxtboxInputResponseMessage,
                tlstrpResponseSOM,
                menuInputResponseSOMHeader,
                menutxtboxInputResponseSOM,
                menuInputResponseEOMHeader,
                menutxtboxInputResponseEOM,
                tlstrpResponsePos,
                menuInputResponseType,
                menucmboxInputResponseType});
      menuInputResponse.Name = "menuInputResponse";
      menuInputResponse.Size = new System.Drawing.Size(212, 22);
      menuInputResponse.Text = "Response";
      // 
      // menuInputResponseNone
      // 
      menuInputResponseNone.CheckOnClick = true;
      menuInputResponseNone.Name = "menuInputResponseNone";
      menuInputResponseNone.Size = new System.Drawing.Size(195, 22);
      menuInputResponseNone.Text = "none";
      menuInputResponseNone.Click += menuInputResponseNone_Click;
      // 
      // menuInputResponseTimestamp
      // 
      menuInputResponseTimestamp.CheckOnClick = true;
      menuInputResponseTimestamp.Name = "menuInputResponseTimestamp";
      menuInputResponseTimestamp.Size = new System.Drawing.Size(195, 22);
      menuInputResponseTimestamp.Text = "timestamp";
      menuInputResponseTimestamp.Click += menuInputResponseTimestamp_Click;
      // 
      // menuInputResponseFrames
      // 
      menuInputResponseFrames.CheckOnClick = true;
      menuInputResponseFrames.Name = "menuInputResponseFrames";
      menuInputResponseFrames.Size = new System.Drawing.Size(195, 22);
      menuInputResponseFrames.Text = "frames";
      menuInputResponseFrames.Click += menuInputResponseFrames_Click;
      // 
      // menuInputResponseMessage
      // 
      menuInputResponseMessage.CheckOnClick = true;
      menuInputResponseMessage.Name = "menuInputResponseMessage";
      menuInputResponseMessage.Size = new System.Drawing.Size(195, 22);
      menuInputResponseMessage.Text = "message";
      menuInputResponseMessage.Click += menuInputResponseMessage_Click;
      // 
      // tlstrpResponseMessage
      // 
      tlstrpResponseMessage.Name = "tlstrpResponseMessage";
      tlstrpResponseMessage.Size = new System.Drawing.Size(192, 6);
      // 
      // menuInputResponseMessageHeader
      // 
      menuInputResponseMessageHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputResponseMessageHeader.Name = "menuInputResponseMessageHeader";
      menuInputResponseMessageHeader.Size = new System.Drawing.Size(195, 22);
      menuInputResponseMessageHeader.Text = "Response Message";
      // 
      // menutxtboxInputResponseMessage
      // 
      menutxtboxInputResponseMessage.Name = "menutxtboxInputResponseMessage";
      menutxtboxInputResponseMessage.Size = new System.Drawing.Size(maxQueueSize, 23);
      menutxtboxInputResponseMessage.KeyDown += menutxtboxInputResponseMessage_KeyDown;
      menutxtboxInputResponseMessage.TextChanged += menutxtboxInputResponseMessage_TextChanged;
      // 
      // tlstrpResponseSOM
      // 
      tlstrpResponseSOM.Name = "tlstrpResponseSOM";
      tlstrpResponseSOM.Size = new System.Drawing.Size(192, 6);
      // 
      // menuInputResponseSOMHeader
      // 
      menuInputResponseSOMHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputResponseSOMHeader.Name = "menuInputResponseSOMHeader";
      menuInputResponseSOMHeader.Size = new System.Drawing.Size(195, 22);
      menuInputResponseSOMHeader.Text = "SOM";
      // 
      // menutxtboxInputResponseSOM
      // 
      menutxtboxInputResponseSOM.Name = "menutxtboxInputResponseSOM";
      menutxtboxInputResponseSOM.Size = new System.Drawing.Size(maxQueueSize, 23);
      menutxtboxInputResponseSOM.KeyDown += menutxtboxInputResponseSOM_KeyDown;
      menutxtboxInputResponseSOM.TextChanged += menutxtboxInputResponseSOM_TextChanged;
      // 
      // menuInputResponseEOMHeader
      // 
      menuInputResponseEOMHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputResponseEOMHeader.Name = "menuInputResponseEOMHeader";
      menuInputResponseEOMHeader.Size = new System.Drawing.Size(195, 22);
      menuInputResponseEOMHeader.Text = "EOM";
      // 
      // menutxtboxInputResponseEOM
      // 
      menutxtboxInputResponseEOM.Name = "menutxtboxInputResponseEOM";
      menutxtboxInputResponseEOM.Size = new System.Drawing.Size(maxQueueSize, 23);
      menutxtboxInputResponseEOM.KeyDown += menutxtboxInputResponseEOM_KeyDown;
      menutxtboxInputResponseEOM.TextChanged += menutxtboxInputResponseEOM_TextChanged;
      // 
      // tlstrpResponsePos
      // 
      tlstrpResponsePos.Name = "tlstrpResponsePos";
      tlstrpResponsePos.Size = new System.Drawing.Size(192, 6);
      // 
      // menuInputResponseType
      // 
      menuInputResponseType.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputResponseType.Name = "menuInputResponseType";
      menuInputResponseType.Size = new System.Drawing.Size(195, 22);
      menuInputResponseType.Text = "Type";
      // 
      // menucmboxInputResponseType
      // 
      menucmboxInputResponseType.Items.AddRange(new object[] {
                "not included",
                "Int16 (short): 2 bytes",
                "UInt16 (ushort): 2 bytes",
                "Int32 (int): 4 bytes",
                "UInt32 (uint): 4 bytes",
                "Single (float): 4 bytes",
                "Int64 (long): 8 bytes",
                "UInt64 (ulong): 8 bytes",
                "Double (double): 8 bytes"

            });
      menucmboxInputResponseType.Name = "menucmboxInputResponseType";
      menucmboxInputResponseType.Size = new System.Drawing.Size(135, 23);
      menucmboxInputResponseType.SelectedIndexChanged += menucmboxInputResponseType_SelectedIndexChanged;
      // 
      // toolStripSeparator2
      // 
      toolStripSeparator2.Name = "toolStripSeparator2";
      toolStripSeparator2.Size = new System.Drawing.Size(209, 6);
      // 
      // menuInputPlaneHeader
      // 
      menuInputPlaneHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputPlaneHeader.Name = "menuInputPlaneHeader";
      menuInputPlaneHeader.Size = new System.Drawing.Size(212, 22);
      menuInputPlaneHeader.Text = "Plane Inputs";
      // 
      // menuInputUnits
      // 
      menuInputUnits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuInputUnitRad,
                menuInputUnitDegrees,
                menuInputUnitPer});
      menuInputUnits.Name = "menuInputUnits";
      menuInputUnits.Size = new System.Drawing.Size(212, 22);
      menuInputUnits.Text = "Input Units";
      // 
      // menuInputUnitRad
      // 
      menuInputUnitRad.CheckOnClick = true;
      menuInputUnitRad.Name = "menuInputUnitRad";
      menuInputUnitRad.Size = new System.Drawing.Size(122, 22);
      menuInputUnitRad.Text = "radians";
      menuInputUnitRad.Click += menuInputUnitRad_Click;
      // 
      // menuInputUnitDegrees
      // 
      menuInputUnitDegrees.CheckOnClick = true;
      menuInputUnitDegrees.Name = "menuInputUnitDegrees";
      menuInputUnitDegrees.Size = new System.Drawing.Size(122, 22);
      menuInputUnitDegrees.Text = "degrees";
      menuInputUnitDegrees.Click += menuInputUnitDegrees_Click;
      // 
      // menuInputUnitPer
      // 
      menuInputUnitPer.CheckOnClick = true;
      menuInputUnitPer.Name = "menuInputUnitPer";
      menuInputUnitPer.Size = new System.Drawing.Size(122, 22);
      menuInputUnitPer.Text = "percents";
      menuInputUnitPer.Click += menuInputUnitPer_Click;
      // 
      // menuInputAxisOrient
      // 
      menuInputAxisOrient.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuInputAxisOrientYawRightPos,
                menuInputAxisOrientYawLeftPos,
                tlstrpAxisOrientYaw,
                menuInputAxisOrientPitchUpPos,
                menuInputAxisOrientPitchDownPos,
                tlstrpAxisOrientRoll,
                menuInputAxisOrientRollRightPos,
                menuInputAxisOrientRollLeftPos,
                toolStripSeparator25,
                menuInputAxisGlobalOrientation});
      menuInputAxisOrient.Name = "menuInputAxisOrient";
      menuInputAxisOrient.Size = new System.Drawing.Size(212, 22);
      menuInputAxisOrient.Text = "Axis Orientation";
      // 
      // menuInputAxisOrientYawRightPos
      // 
      menuInputAxisOrientYawRightPos.CheckOnClick = true;
      menuInputAxisOrientYawRightPos.Name = "menuInputAxisOrientYawRightPos";
      menuInputAxisOrientYawRightPos.Size = new System.Drawing.Size(253, 22);
      menuInputAxisOrientYawRightPos.Text = "yaw: left (-), right (+)";
      menuInputAxisOrientYawRightPos.Click += menuInputAxisOrientYawRightPos_Click;
      // 
      // menuInputAxisOrientYawLeftPos
      // 
      menuInputAxisOrientYawLeftPos.CheckOnClick = true;
      menuInputAxisOrientYawLeftPos.Name = "menuInputAxisOrientYawLeftPos";
      menuInputAxisOrientYawLeftPos.Size = new System.Drawing.Size(253, 22);
      menuInputAxisOrientYawLeftPos.Text = "yaw: left (+), right (-)";
      menuInputAxisOrientYawLeftPos.Click += menuInputAxisOrientYawLeftPos_Click;
      // 
      // tlstrpAxisOrientYaw
      // 
      tlstrpAxisOrientYaw.Name = "tlstrpAxisOrientYaw";
      tlstrpAxisOrientYaw.Size = new System.Drawing.Size(250, 6);
      // 
      // menuInputAxisOrientPitchUpPos
      // 
      menuInputAxisOrientPitchUpPos.CheckOnClick = true;
      menuInputAxisOrientPitchUpPos.Name = "menuInputAxisOrientPitchUpPos";
      menuInputAxisOrientPitchUpPos.Size = new System.Drawing.Size(253, 22);
      menuInputAxisOrientPitchUpPos.Text = "pitch: down/fwd (-), up/back (+)";
      menuInputAxisOrientPitchUpPos.Click += menuInputAxisOrientPitchUpPos_Click;
      // 
      // menuInputAxisOrientPitchDownPos
      // 
      menuInputAxisOrientPitchDownPos.CheckOnClick = true;
      menuInputAxisOrientPitchDownPos.Name = "menuInputAxisOrientPitchDownPos";
      menuInputAxisOrientPitchDownPos.Size = new System.Drawing.Size(253, 22);
      menuInputAxisOrientPitchDownPos.Text = "pitch: down/fwd (+), up/back (-)";
      menuInputAxisOrientPitchDownPos.Click += menuInputAxisOrientPitchDownPos_Click;
      // 
      // tlstrpAxisOrientRoll
      // 
      tlstrpAxisOrientRoll.Name = "tlstrpAxisOrientRoll";
      tlstrpAxisOrientRoll.Size = new System.Drawing.Size(250, 6);
      // 
      // menuInputAxisOrientRollRightPos
      // 
      menuInputAxisOrientRollRightPos.CheckOnClick = true;
      menuInputAxisOrientRollRightPos.Name = "menuInputAxisOrientRollRightPos";
      menuInputAxisOrientRollRightPos.Size = new System.Drawing.Size(253, 22);
      menuInputAxisOrientRollRightPos.Text = "roll: left (-), right (+)";
      menuInputAxisOrientRollRightPos.Click += menuInputAxisOrientRollRightPos_Click;
      // 
      // menuInputAxisOrientRollLeftPos
      // 
      menuInputAxisOrientRollLeftPos.CheckOnClick = true;
      menuInputAxisOrientRollLeftPos.Name = "menuInputAxisOrientRollLeftPos";
      menuInputAxisOrientRollLeftPos.Size = new System.Drawing.Size(253, 22);
      menuInputAxisOrientRollLeftPos.Text = "roll: left (+), right (-)";
      menuInputAxisOrientRollLeftPos.Click += menuInputAxisOrientRollLeftPos_Click;
      // 
      // toolStripSeparator25
      // 
      toolStripSeparator25.Name = "toolStripSeparator25";
      toolStripSeparator25.Size = new System.Drawing.Size(250, 6);
      // 
      // menuInputAxisGlobalOrientation
      // 
      menuInputAxisGlobalOrientation.CheckOnClick = true;
      menuInputAxisGlobalOrientation.Name = "menuInputAxisGlobalOrientation";
      menuInputAxisGlobalOrientation.Size = new System.Drawing.Size(253, 22);
      menuInputAxisGlobalOrientation.Text = "global frame of reference";
      menuInputAxisGlobalOrientation.Click += menuInputAxisGlobalOrientation_Click;
      // 
      // menuInputAxisOrder
      // 
      menuInputAxisOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuUdpFormat,
                menuUdpOwnshipId,
                menutxtboxUdpOwnshipId,
                menuInputAxisOrientYawEndByteHeader,
                menucmboxInputAxisOrder,
                tlstrpAxisOrderType,
                menuInputAxisOrientYawHeader,
                menucmboxInputAxisOrientYaw,
                menuInputAxisOrientYawStartByteHeader,
                menutxtboxInputAxisOrientYawStartByte,
                toolStripSeparator41,
                menuInputAxisOrientPitchHeader,
                menucmboxInputAxisOrientPitch,
                menuInputAxisOrientPitchStartByteHeader,
                menutxtboxInputAxisOrientPitchStartByte,
                toolStripSeparator45,
                menuInputAxisOrientRollHeader,
                menucmboxInputAxisOrientRoll,
                menuInputAxisOrientRollStartByteHeader,
                menutxtboxInputAxisOrientRollStartByte});
      menuInputAxisOrder.Name = "menuInputAxisOrder";
      menuInputAxisOrder.Size = new System.Drawing.Size(212, 22);
      menuInputAxisOrder.Text = "Axis Order";
      // 
      // menuInputAxisOrientYawEndByteHeader
      // 
      menuInputAxisOrientYawEndByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputAxisOrientYawEndByteHeader.Name = "menuInputAxisOrientYawEndByteHeader";
      menuInputAxisOrientYawEndByteHeader.Size = new System.Drawing.Size(195, 22);
      menuInputAxisOrientYawEndByteHeader.Text = "Type";
      // 
      // menucmboxInputAxisOrder
      // 
      menucmboxInputAxisOrder.Items.AddRange(new object[] {
                "not included",
                "Int16 (short): 2 bytes",
                "UInt16 (ushort): 2 bytes",
                "Int32 (int): 4 bytes",
                "UInt32 (uint): 4 bytes",
                "Single (float): 4 bytes",
                "Int64 (long): 8 bytes",
                "UInt64 (ulong): 8 bytes",
                "Double (double): 8 bytes"
         });
      menucmboxInputAxisOrder.Name = "menucmboxInputAxisOrder";
      menucmboxInputAxisOrder.Size = new System.Drawing.Size(135, 23);
      menucmboxInputAxisOrder.SelectedIndexChanged += menucmboxInputAxisOrder_SelectedIndexChanged;
      // 
      // tlstrpAxisOrderType
      // 
      tlstrpAxisOrderType.Name = "tlstrpAxisOrderType";
      tlstrpAxisOrderType.Size = new System.Drawing.Size(192, 6);
      // 
      // menuInputAxisOrientYawHeader
      // 
      menuInputAxisOrientYawHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputAxisOrientYawHeader.Name = "menuInputAxisOrientYawHeader";
      menuInputAxisOrientYawHeader.Size = new System.Drawing.Size(195, 22);
      menuInputAxisOrientYawHeader.Text = "Yaw";
      // 
      // menucmboxInputAxisOrientYaw
      // 
      menucmboxInputAxisOrientYaw.Items.AddRange(new object[] {
                "not included",
                "first",
                "second",
                "third"});
      menucmboxInputAxisOrientYaw.Name = "menucmboxInputAxisOrientYaw";
      menucmboxInputAxisOrientYaw.Size = new System.Drawing.Size(121, 23);
      menucmboxInputAxisOrientYaw.SelectedIndexChanged += menucmboxInputAxisOrientYaw_SelectedIndexChanged;
      // 
      // menuInputAxisOrientYawStartByteHeader
      // 
      menuInputAxisOrientYawStartByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputAxisOrientYawStartByteHeader.Name = "menuInputAxisOrientYawStartByteHeader";
      menuInputAxisOrientYawStartByteHeader.Size = new System.Drawing.Size(195, 22);
      menuInputAxisOrientYawStartByteHeader.Text = "Byte Start Position";
      // 
      // menutxtboxInputAxisOrientYawStartByte
      // 
      menutxtboxInputAxisOrientYawStartByte.Name = "menutxtboxInputAxisOrientYawStartByte";
      menutxtboxInputAxisOrientYawStartByte.Size = new System.Drawing.Size(maxQueueSize, 23);
      menutxtboxInputAxisOrientYawStartByte.KeyDown += menutxtboxInputAxisOrientYawStartByte_KeyDown;
      menutxtboxInputAxisOrientYawStartByte.TextChanged += menutxtboxInputAxisOrientYawStartByte_TextChanged;
      // 
      // toolStripSeparator41
      // 
      toolStripSeparator41.Name = "toolStripSeparator41";
      toolStripSeparator41.Size = new System.Drawing.Size(192, 6);
      // 
      // menuInputAxisOrientPitchHeader
      // 
      menuInputAxisOrientPitchHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputAxisOrientPitchHeader.Name = "menuInputAxisOrientPitchHeader";
      menuInputAxisOrientPitchHeader.Size = new System.Drawing.Size(195, 22);
      menuInputAxisOrientPitchHeader.Text = "Pitch";
      // 
      // menucmboxInputAxisOrientPitch
      // 
      menucmboxInputAxisOrientPitch.Items.AddRange(new object[] {
                "not included",
                "first",
                "second",
                "third"});
      menucmboxInputAxisOrientPitch.Name = "menucmboxInputAxisOrientPitch";
      menucmboxInputAxisOrientPitch.Size = new System.Drawing.Size(121, 23);
      menucmboxInputAxisOrientPitch.SelectedIndexChanged += menucmboxInputAxisOrientPitch_SelectedIndexChanged;
      // 
      // menuInputAxisOrientPitchStartByteHeader
      // 
      menuInputAxisOrientPitchStartByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputAxisOrientPitchStartByteHeader.Name = "menuInputAxisOrientPitchStartByteHeader";
      menuInputAxisOrientPitchStartByteHeader.Size = new System.Drawing.Size(195, 22);
      menuInputAxisOrientPitchStartByteHeader.Text = "Byte Start Position";
      // 
      // menutxtboxInputAxisOrientPitchStartByte
      // 
      menutxtboxInputAxisOrientPitchStartByte.Name = "menutxtboxInputAxisOrientPitchStartByte";
      menutxtboxInputAxisOrientPitchStartByte.Size = new System.Drawing.Size(maxQueueSize, 23);
      menutxtboxInputAxisOrientPitchStartByte.KeyDown += menutxtboxInputAxisOrientPitchStartByte_KeyDown;
      menutxtboxInputAxisOrientPitchStartByte.TextChanged += menutxtboxInputAxisOrientPitchStartByte_TextChanged;
      // 
      // toolStripSeparator45
      // 
      toolStripSeparator45.Name = "toolStripSeparator45";
      toolStripSeparator45.Size = new System.Drawing.Size(192, 6);
      // 
      // menuInputAxisOrientRollHeader
      // 
      menuInputAxisOrientRollHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      menuInputAxisOrientRollHeader.Name = "menuInputAxisOrientRollHeader";
      menuInputAxisOrientRollHeader.Size = new System.Drawing.Size(195, 22);
      menuInputAxisOrientRollHeader.Text = "Roll";
      // 
      // menucmboxInputAxisOrientRoll
      // 
      menucmboxInputAxisOrientRoll.Items.AddRange(new object[] {
                "not included",
                "first",
                "second",
                "third"});
      menucmboxInputAxisOrientRoll.Name = "menucmboxInputAxisOrientRoll";
      menucmboxInputAxisOrientRoll.Size = new System.Drawing.Size(121, 23);
   }
}
