/*
 * Static state and settings shared by the game's components: the login panel reads and writes
 * fields such as ServerPrefix, BaseLink, SavedLogin, DeviceUniqueId and IsSessionReady, and uses
 * ApiVersion and Separator when it builds request URLs. The static members persist for the app's
 * lifetime and need no instance, even though the class derives from MonoBehaviour. Init replaces
 * the initial Separator and must run before any URL is built if the replaced value is wanted. Two
 * helpers produce lowercase SHA-1 hex digests, one of them with a fixed prefix added to the input.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Globalization;



public class AppConfig : MonoBehaviour {
	
	public static int Level;
	public static int Lives;
	public static string SessionToken;
	public static bool IsMuted;
	public static Texture QrTexture;
	public static float Balance;
	public static bool IsSessionReady;
	public static string ServerUrl;
	public static string LastMessage;
	/// <summary>
	/// Reassigned on every FormatNumber call rather than cached, so the last culture created is
	/// what remains here.
	/// </summary>
	private static System.Globalization.CultureInfo culture;

	/// <summary>
	/// Formats with a fixed format string under a newly built culture, then strips one literal from
	/// the text.
	/// </summary>
	public static string FormatNumber(float v){
		culture = new CultureInfo(LiteralText.big(""));
		return v.ToString (LiteralText.big("tA=="), culture).Replace (LiteralText.big("pSQ="), string.Empty);
	}


	public static string ServerHost = LiteralText.bik("");
	public static bool IsDebug = true;
	public static string ApiKey = LiteralText.bik("");
	public static string User = string.Empty;
	public static string Password = string.Empty;
	public static string DeviceUniqueId = LiteralText.bik("XjAyMDMwNDA1MA==");
	public static string BaseUrl = LiteralText.bik("");

	public static string ApiVersion = LiteralText.bik("WS43Ng==");
	public static string ClientVersion = LiteralText.bik("WDAuMDA=");

	public static string PasswordHash = string.Empty;

	public static string DeviceId = LiteralText.bik("");

	public static string Separator = LiteralText.bik("Xw==");
	public static string ServerPrefix = LiteralText.bik("");
	public static string ProfileId = LiteralText.bik("");
	public static string BaseLink = LiteralText.bik("");
	public static string SavedLogin = LiteralText.bik("");
	public static string ReportBaseUrl = string.Empty;
	public static string ReportSuffix = string.Empty;
	
	public static void Init()
	{
		// Overwrites the field initializer's Separator value, so URLs built before this call use
		// the initializer's value.
		Separator = LiteralText.bih("sg==");
	}
	
	/// <summary>
	/// The input is prefixed with a constant literal, ASCII-encoded, SHA-1 hashed and turned into
	/// lowercase hex; the same password always yields the same digest.
	/// </summary>
	public static string HashWithSalt(string input)
	{
		string resultHash = string.Empty;
		// Prefixing changes the digest, so it differs from HashSha1 of the same input.
		string valor = LiteralText.bii("")+input;
		// encode string
	
		ASCIIEncoding encoding = new ASCIIEncoding();
		// ASCIIEncoding replaces each non-ASCII character with '?', so inputs that differ only in
		// such characters hash the same.
		byte[] btInput = encoding.GetBytes(valor);
		
		// hash string
		using SHA1CryptoServiceProvider cryptoTransformSHA1 = new SHA1CryptoServiceProvider();
		resultHash = BitConverter.ToString(cryptoTransformSHA1.ComputeHash(btInput));
		// BitConverter.ToString yields uppercase byte pairs joined by hyphens, for example
		// "A9-4B"; the text is lowercased and then one literal is removed.
		return resultHash.ToLower().Replace(LiteralText.bii("yQ=="),string.Empty);
	}
	
	/// <summary>
	/// Same steps as HashWithSalt without the prefix, and with a different literal removed from the
	/// hex text.
	/// </summary>
	public static string HashSha1(string input)
	{
		string resultHash = string.Empty;
		// encode string
	
		ASCIIEncoding encoding = new ASCIIEncoding();
		byte[] btInput = encoding.GetBytes(input);
		
		// hash string
		using SHA1CryptoServiceProvider cryptoTransformSHA1 = new SHA1CryptoServiceProvider();
		resultHash = BitConverter.ToString(cryptoTransformSHA1.ComputeHash(btInput));
		return resultHash.ToLower().Replace(LiteralText.bij("Qg=="),string.Empty);
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
