// The start: builds the scene, runs the engine loop and reads the user's commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

/// <summary>
/// A static entry point for a console host. It builds the scene, then reads one command per input
/// line. Each command acts on a scene component through reflection, and the host runs engine frames
/// after it.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// The invariant culture makes parsing and formatting the same on every machine. For
		// example, "0.5" parses as one half even where the local decimal mark is a comma.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scene scene = Scene.Build();
		// This runs about ten 20 ms frames, so Start and the first Updates happen before the first
		// command is read.
		scene.Wait(0.2f);
		string line;
		// The loop ends at the end of input, on a line that reads quit, or when the engine has had
		// a quit request.
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			try
			{
				Run(scene, line.Trim());
			}
			catch (Exception e)
			{
				// A method called through reflection throws its error wrapped in
				// TargetInvocationException, so the inner message is the one printed.
				Console.WriteLine("! " + (e.InnerException ?? e).Message);
			}
		}
		PlayerPrefs.Save();
	}

	public static void Run(Scene scene, string line)
	{
		// A line splits into at most three words, and the third keeps the rest of the line with
		// its spaces. For example, "type A.B x y" gives "type", "A.B" and "x y". The target then
		// splits at dots into a type name and a member name.
		string[] words = line.Split(new char[] { ' ' }, 3);
		string[] target = words.Length > 1 ? words[1].Split('.') : new string[0];
		switch (words[0])
		{
			case "type":
				// This reads a public field by name from the shared component of that type, so the
				// field must hold an InputField. With no value given, the text is set to empty.
				InputField input = (InputField)scene.Get(target[0]).GetType().GetField(target[1]).GetValue(scene.Get(target[0]));
				input.text = words.Length > 2 ? words[2] : string.Empty;
				break;
			case "click":
				MonoBehaviour component = scene.Get(target[0]);
				// This takes the first public method of that name with one parameter when a value
				// is given, or with none otherwise. If no method matches, First throws.
				MethodInfo method = component.GetType().GetMethods().First(m => m.Name == target[1] && m.GetParameters().Length == (words.Length > 2 ? 1 : 0));
				// The value is converted to the parameter's type; for example, "3" becomes 3 for
				// an int parameter.
				object[] args = words.Length > 2 ? new object[] { Convert.ChangeType(words[2], method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) } : null;
				method.Invoke(component, args);
				break;
			case "key":
				Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				break;
			case "wait":
				scene.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
				// wait, show and an unknown command return here, so no extra frame runs after
				// them.
				return;
			case "show":
				Show(scene.Get(words[1]));
				return;
			case "qr":
				// This drops the "qr" word and turns each two-character \n into a line break, so
				// one input line can carry several lines of text.
				ShowQr(line.Substring(2).Trim().Replace("\\n", "\n"));
				break;
			default:
				Console.WriteLine("! commands: type, click, key, wait, show, qr, quit");
				return;
		}
		scene.Wait(0.02f);
	}

	// Puts the picture of the text's QR code in front of the camera.
	public static void ShowQr(string text)
	{
		BitMatrix matrix = new QRCodeWriter().encode(text, BarcodeFormat.QR_CODE, 200, 200);
		Color32[] pixels = new Color32[matrix.Width * matrix.Height];
		for (int y = 0; y < matrix.Height; y++)
		{
			for (int x = 0; x < matrix.Width; x++)
			{
				// Set modules become black and unset ones white, all opaque, stored row by row at
				// y * Width + x.
				byte v = matrix[x, y] ? (byte)0 : (byte)255;
				pixels[y * matrix.Width + x] = new Color32(v, v, v, 255);
			}
		}
		WebCamTexture.HandIn(pixels, matrix.Width, matrix.Height);
	}

	/// <summary>
	/// Prints each public field that holds a Text or an InputField, and each such item of an array
	/// field with its index. It then prints whether the object is active in the hierarchy.
	/// </summary>
	private static void Show(MonoBehaviour component)
	{
		foreach (FieldInfo field in component.GetType().GetFields())
		{
			object value = field.GetValue(component);
			// Arrays of reference types such as Text[] pass as object[] through array covariance
			// and are listed item by item. Any other value counts as one item.
			object[] items = value as object[] ?? new object[] { value };
			for (int i = 0; i < items.Length; i++)
			{
				string name = field.Name + (value is Array ? "[" + i + "]" : string.Empty);
				if (items[i] is Text text)
				{
					Console.WriteLine(name + " = " + text.text);
				}
				else if (items[i] is InputField field2)
				{
					Console.WriteLine(name + " = " + field2.text);
				}
			}
		}
		Console.WriteLine("active = " + component.gameObject.activeInHierarchy);
	}
}
