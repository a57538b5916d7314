/*
 * Constructs a PublicFunctions instance. It keeps references to the main program form and two
 * settings forms, creates a RegistryManager for a fixed key under SOFTWARE, and fills four preset
 * lists one after another. Every preset is written with positional constructor arguments, so what
 * each literal sets depends only on the parameter order of its type; adding or reordering a
 * parameter there shifts every value after it. Each Input preset follows the same sequence: two
 * StartStopSignal values of zeros and empty strings, serial-port settings, empty text-file
 * settings, a UDP socket, plane and headset layouts, a DataCheck of (true, 10) and a null last
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using static _norvoNo.PeldeTorProgram;

namespace _norvoNo;

public partial class PublicFunctions
{
    /// <summary>
    /// The three form references are stored exactly as passed, with no null checks, and none of the
    /// preset construction below reads them, so the order of these assignments relative to the
    /// lists has no effect on the presets.
    /// </summary>
    public PublicFunctions(PeldeTorProgram form, GUI_Settings guiSettingsForm, SettingsGUI settingsGUI)
    {
        _mainProgram = form;
        // The two settings forms have similar type names but go to different fields: the
        // GUI_Settings argument lands in _guiSettingsForm and the SettingsGUI argument in
        // _guiForm, so code reading either field must expect that exact type.
        _guiSettingsForm = guiSettingsForm;
        _guiForm = settingsGUI;
        // Each PublicFunctions instance creates its own RegistryManager on the same key path; the
        // doubled backslash is a C# string escape, so the path itself contains a single separator
        // between SOFTWARE and the subkey name.
        _registry = new RegistryManager("SOFTWARE\\valtaLinGUI");

		predefinedInputs = new List<Input>
		(
			[
			new Input
			(
				"MSFS Fighter Jet",
				0,
				new Input.StartStopSignal
				(
					0,
					0,
					"",
					"",
					new Input.BytePos()
				),
				new Input.StartStopSignal
				(
					0,
					0,
					"",
					"",
					new Input.BytePos()
				),
				new ComPortSettings
				(
					"",
					4,
					3,
					0,
					0,
					false,
					true,
					true,
					false,
					false,
					false,
					"",
					""
				),
				new Input.TxtSettings
				(

				),
				new Input.UdpSocket
				(
					11000,
					Defaults.GetLocalIPAddress(),
					true
				),
				new Input.DataPlane
				(
					new Input.SourceIncludes
					(
						false,
						false,
						false,
						true,
						false,
						true,
						true
					),
					Input.SDKType.MSFS,
					Input.DataFormat.Binary,
					Input.Delimiter.NewLine,
					Input.Delimiter.Comma,
					false,
					false,
					false,
					false,
					Input.Delimiter.Semicolon,
					Input.Delimiter.Period,
					Input.TimeType.Elapsed,
					new Input.BytePos(),
					Input.FrameAddition.None,
					Input.Delimiter.Period,
					new Input.BytePos(),
					Input.ResponseType.None,
					Input.DataType.NotIncl,
					"",
					"<",
					">",
					Unit.Degrees,
					true,
					false,
					false,
					Input.Order.First,
					new Input.BytePos(),
					Input.Order.Second,
					new Input.BytePos(),
					Input.Order.Third,
					new Input.BytePos(),
					new ThreeAxis(0.1f),
					new ThreeAxis
					(
						50,
						20,
						200
					),
					Input.KinematicState.Velocity,
					new ThreeAxisBool
					(
						false,
						false,
						false
					),
					true,
					Input.RotationOrder.ZYX,
					true
				),
				new Input.DataHeadset
				(
					true,
					new Input.SourceIncludes
					(
						false,
						false,
						false,
						false,
						false,
						true,
						false
					),
					Input.DataFormat.String,
					Input.Delimiter.NewLine,
					Input.Delimiter.Comma,
					Unit.Degrees,
					false,
					true,
					false,
					Input.Order.First,
					new Input.BytePos(),
					Input.Order.Second,
					new Input.BytePos(),
					Input.Order.Third,
					new Input.BytePos(),
					new ThreeAxisBool
					(
						false,
						false,
						false
					),
					new ThreeAxisBool
					(
						false,
						true,
						false
					),
					Input.RotationOrder.ZYX,
					true
				),
				new Input.DataCheck
				(
					true,
					10
				),
				null
			),
			new Input
			(
				"Aechelon",
				0,
				new Input.StartStopSignal
				(
					0,
					0,
					"",
					"",
					new Input.BytePos()
				),
				new Input.StartStopSignal
				(
					0,
					0,
					"",
					"",
					new Input.BytePos()
				),
				new ComPortSettings
				(
					"",
					4,
					3,
					0,
					0,
					false,
					true,
					true,
					false,
					false,
					false,
					"",
					""
				),
				new Input.TxtSettings
				(

				),
				new Input.UdpSocket
				(
					5078,
					Defaults.GetLocalIPAddress(),
					true
				),
				new Input.DataPlane
				(
					new Input.SourceIncludes
					(
						false,
						true,
						false,
						true,
						false,
						false,
						true
					),
					Input.SDKType.None,
					Input.DataFormat.Binary,
					Input.Delimiter.NewLine,
					Input.Delimiter.Comma,
					false,
					false,
					true,
					true,
					Input.Delimiter.Semicolon,
					Input.Delimiter.Period,
					Input.TimeType.Running,
					new Input.BytePos
					(
						8,
						Input.DataType.Double
					),
					Input.FrameAddition.None,
					Input.Delimiter.Period,
					new Input.BytePos(),
					Input.ResponseType.None,
					Input.DataType.NotIncl,
					"",
					"<",
					">",
					Unit.Degrees,
					true,
					true,
					true,
					Input.Order.First,
					new Input.BytePos
					(
						48,
						Input.DataType.Single
					),
					Input.Order.Second,
					new Input.BytePos
					(
						40,
						Input.DataType.Single
					),
					Input.Order.Third,
					new Input.BytePos
					(
						44,
						Input.DataType.Single
					),
					new ThreeAxis(0.1f),
					new ThreeAxis
					(
						50,
						25,
						100
					),
					Input.KinematicState.Position,
					new ThreeAxisBool
					(
						false,
						false,
						false
					),
					true,
					Input.RotationOrder.ZYX,
					false
				),
				new Input.DataHeadset
				(
					true,
					new Input.SourceIncludes
					(
						false,
						true,
						false,
						false,
						false,
						false,
						false
					),
					Input.DataFormat.Binary,
					Input.Delimiter.NewLine,
					Input.Delimiter.Comma,
					Unit.Degrees,
					false,
					true,
					false,
					Input.Order.First,
					new Input.BytePos
					(
						60,
						Input.DataType.Single
					),
					Input.Order.Second,
					new Input.BytePos
					(
						52,
						Input.DataType.Single
					),
					Input.Order.Third,
					new Input.BytePos
					(
						56,
						Input.DataType.Single
					),
					new ThreeAxisBool
					(
						false,
						false,
						false
					),
					new ThreeAxisBool
					(
						false,
						true,
						false
					),
					Input.RotationOrder.ZYX,
					true
				),
				new Input.DataCheck
				(
					true,
					10
				),
				null
			),
			new Input
			(
				"Txtfile",
				0,
				new Input.StartStopSignal
				(
					0,
					0,
					"",
					"",
					new Input.BytePos()
				),
				new Input.StartStopSignal
				(
					0,
					0,
					"",
					"",
					new Input.BytePos()
				),
				new ComPortSettings
				(
					"",
					4,
					3,
					0,
					0,
					false,
					true,
					true,
					false,
					false,
					false,
					"",
					""
				),
				new Input.TxtSettings
				(

				),
				new Input.UdpSocket
				(
					11000,
					Defaults.GetLocalIPAddress(),
					true
				),
				new Input.DataPlane
				(
					new Input.SourceIncludes
					(
						false,
						false,
						true,
						true,
						true,
						false,
						true
					),
					Input.SDKType.None,
					Input.DataFormat.String,
					Input.Delimiter.NewLine,
					Input.Delimiter.Comma,
					true,
					true,
					true,
					true,
					Input.Delimiter.Semicolon,
					Input.Delimiter.Period,
					Input.TimeType.Running,
					new Input.BytePos(),
					Input.FrameAddition.None,
					Input.Delimiter.Period,
					new Input.BytePos(),
					Input.ResponseType.None,
					Input.DataType.NotIncl,
					"",
					"<",
					">",
					Unit.Normalized,
					true,
					true,
					true,
					Input.Order.First,
					new Input.BytePos(),
					Input.Order.Second,
					new Input.BytePos(),
					Input.Order.Third,
					new Input.BytePos(),
					new ThreeAxis(0.1f),
					new ThreeAxis(1),
					Input.KinematicState.Velocity,
					new ThreeAxisBool
					(
						false,
						false,
						false
					),
					true,
					Input.RotationOrder.ZYX,
					false
				),
				new Input.DataHeadset
				(
					true,
					new Input.SourceIncludes
					(
						false,
						false,
						false,
						false,
						false,
						false,
						true,
						false
					),
					Input.DataFormat.String,
					Input.Delimiter.NewLine,
					Input.Delimiter.Comma,
					Unit.Degrees,
					false,
					true,
					false,
					Input.Order.First,
					new Input.BytePos(),
					Input.Order.Second,
					new Input.BytePos(),
					Input.Order.Third,
					new Input.BytePos(),
					new ThreeAxisBool
					(
						false,
						false,
						false
					),
					new ThreeAxisBool
					(
						false,
						true,
						false
					),
					Input.RotationOrder.ZYX,
					true
				),
				new Input.DataCheck
				(
					true,
					10
				),
				null
			),
			new Input
			(
				"Prepar3D",
				0,
				new Input.StartStopSignal
				(
					0,
					0,
					"",
					"",
					new Input.BytePos()
				),
				new Input.StartStopSignal
				(
					0,
					0,
					"",
					"",
					new Input.BytePos()
				),
				new ComPortSettings
				(
					"",
					4,
					3,
					0,
					0,
					false,
					true,
					true,
					false,
					false,
					false,
					"",
					""
				),
				new Input.TxtSettings
				(

				),
				new Input.UdpSocket
				(
					5078,
					Defaults.GetLocalIPAddress(),
					true
				),
				new Input.DataPlane
				(
					new Input.SourceIncludes
					(
						false,
						false,
						false,
						true,
						false,
						true,
						true
					),
					Input.SDKType.Prepar3D,
					Input.DataFormat.String,
					Input.Delimiter.NewLine,
					Input.Delimiter.Comma,
					false,
					false,
					true,
					false,
					Input.Delimiter.Semicolon,
					Input.Delimiter.Period,
					Input.TimeType.Running,
					new Input.BytePos
					(
						8,
						Input.DataType.Double
					),
					Input.FrameAddition.None,
					Input.Delimiter.Period,
					new Input.BytePos(),
					Input.ResponseType.None,
					Input.DataType.NotIncl,
					"",
					"<",
					">",
					Unit.Degrees,
					true,
					false,
					false,
					Input.Order.First,
					new Input.BytePos
					(
						48,
						Input.DataType.Single
					),
					Input.Order.Second,
					new Input.BytePos
					(
						40,
						Input.DataType.Single
					),
					Input.Order.Third,
					new Input.BytePos
					(
						44,
						Input.DataType.Single
					),
					new ThreeAxis(0.1f),
					new ThreeAxis
					(
						50,
						25,
						75
					),
					Input.KinematicState.Position,
					new ThreeAxisBool
					(
						false,
						true,
						false
					),
					true,
					Input.RotationOrder.ZYX,
					true
				),
				new Input.DataHeadset
				(
					true,
					new Input.SourceIncludes
					(
						false,
						false,
						false,
						false,
						false,
						true,
						false
					),
					Input.DataFormat.Binary,
					Input.Delimiter.NewLine,
					Input.Delimiter.Comma,
					Unit.Degrees,
					false,
					true,
					false,
					Input.Order.First,
					new Input.BytePos
					(
						60,
						Input.DataType.Single
					),
					Input.Order.Second,
					new Input.BytePos
					(
						52,
						Input.DataType.Single
					),
					Input.Order.Third,
					new Input.BytePos
					(
						56,
						Input.DataType.Single
					),
					new ThreeAxisBool
					(
						false,
						false,
						false
					),
					new ThreeAxisBool
					(
						false,
						true,
						false
					),
					Input.RotationOrder.ZYX,
					true
				),
				new Input.DataCheck
				(
					true,
					10
				),
				null
			),
			new Input
			(
				"CIGI",
				0,
				new Input.StartStopSignal
				(
					0,
					0,
					"",
					"",
					new Input.BytePos()
				),
				new Input.StartStopSignal
				(
					0,
					0,
					"",
					"",
					new Input.BytePos()
				),
				new ComPortSettings
				(
					"",
					4,
					3,
					0,
					0,
					false,
					true,
					true,
					false,
					false,
					false,
					"",
					""
				),
				new Input.TxtSettings
				(

				),
				new Input.UdpSocket
				(
					6000,
					IPAddress.Parse("127.0.0.1"),
					false,
					"",
					"",
					Input.UdpFormat.CIGI
				),
				new Input.DataPlane
				(
					new Input.SourceIncludes
					(
						false,
						true,
						false,
						true,
						false,
						false,
						true
					),
					Input.SDKType.None,
					Input.DataFormat.Binary,
					Input.Delimiter.NewLine,
					Input.Delimiter.Comma,
					false,
					false,
					false,
					false,
					Input.Delimiter.Semicolon,
					Input.Delimiter.Period,
					Input.TimeType.Elapsed,
					new Input.BytePos
					(
						12,
						Input.DataType.UInt32
					),
					Input.FrameAddition.None,
					Input.Delimiter.Period,
					new Input.BytePos
					(
						8,
						Input.DataType.UInt32
					),
					Input.ResponseType.None,
					Input.DataType.NotIncl,
					"",
					"<",
					">",
					Unit.Degrees,
					true,
					true,
					true,
					Input.Order.First,
					new Input.BytePos
					(
						36,
						Input.DataType.Single
					),
					Input.Order.Second,
					new Input.BytePos
					(
						32,
						Input.DataType.Single
					),
					Input.Order.Third,
					new Input.BytePos
					(
						28,
						Input.DataType.Single
					),
					new ThreeAxis(0.1f),
					new ThreeAxis
					(
						360,
						90,
						180
					),
					Input.KinematicState.Position,
					new ThreeAxisBool
					(
						false,
						false,
						false
					),
					true,
					Input.RotationOrder.ZYX,
					true
				),
				new Input.DataHeadset
				(
					true,
					new Input.SourceIncludes
					(
						false,
						false,
						false,
						false,
						false,
						true,
						false
					),
					Input.DataFormat.Binary,
					Input.Delimiter.NewLine,
					Input.Delimiter.Comma,
					Unit.Degrees,
					true,
					true,
					true,
					Input.Order.First,
					new Input.BytePos(),
					Input.Order.Second,
					new Input.BytePos(),
					Input.Order.Third,
					new Input.BytePos(),
					new ThreeAxisBool
					(
						false,
						false,
						false
					),
					new ThreeAxisBool
					(
						false,
						false,
						false
					),
					Input.RotationOrder.ZYX,
					true
				),
				new Input.DataCheck
				(
					true,
					10
				),
				null
			),
			]
		);

		// A single hardware preset is defined, named "3 Electrode", with an empty second string
		// and Version 0.0.0. Its ComPortSettings gets eight arguments where every input preset
		// passes thirteen, so the remaining values come from that type's optional parameters or a
		// shorter overload. Its second argument is 9 here, against 4 in each input preset. Because
		// the list is built from positional literals, the twenty integers before the port settings
		// must stay in the exact parameter order of HardwareMode's constructor.
		predefinedHardwareModes = new List<HardwareMode>
		(
			[
			new HardwareMode
			(
				"3 Electrode",
				"",
				0,
				"",
				"",
				0,
				new Version(0, 0, 0),
				false,
				true,
				10,
				10,
				10,
				1,
				7,
				4,
				4,
				1,
				1,
				1,
				0,
				1,
				2,
				2,
				1,
				1,
				100,
				10,
				new ComPortSettings
				(
					"",
					9,
					3,
					0,
					0,
					false,
					true,
					true
				)
			),
			]
		);

		// There are no built-in game controller presets, so any listing or lookup over this
		// collection finds nothing until entries are added elsewhere. The empty collection
		// expression takes its concrete type from the field's declared type.
		predefinedGameControllers = [];

		// Two model viewer presets are defined, "F35" and "Head". Each takes a name, a second
		// string ("F35" and lower-case "head"), four ThreeAxis values and five scalars. Both share
		// the second ThreeAxis (-90, 0, 180) and the fourth (0, 90, 0), and the third is all zeros
		// in each. They differ in the first ThreeAxis, where only F35 is non-zero, and in the
		// scalars 60 vs 0.75, -350 vs -375 and 0.4 vs 0.7. The f suffix makes those literals
		// floats, since a plain 0.75 is a double and does not convert implicitly to a float
		// parameter.
		predefinedModelViewers = new List<ModelViewer>
		(
			[
			new ModelViewer
			(
				"F35",
				"F35",
				new ThreeAxis
				(
					-0.1f,
					2.2f,
					0.6f
				),
				new ThreeAxis
				(
					-90,
					0,
					180
				),
				new ThreeAxis
				(
					0,
					0,
					0
				),
				new ThreeAxis
				(
					0,
					90,
					0
				),
				60,
				-350,
				false,
				0,
				0.4f
			),
			new ModelViewer
			(
				"Head",
				"head",
				new ThreeAxis
				(
					0,
					0,
					0
				),
				new ThreeAxis
				(
					-90,
					0,
					180
				),
				new ThreeAxis
				(
					0,
					0,
					0
				),
				new ThreeAxis
				(
					0,
					90,
					0
				),
				0.75f,
				-375,
				false,
				0,
				0.7f
			),
			]
		);
    }
}
