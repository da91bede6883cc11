/*
 * Scans for QR codes while enabled, with the camera playing from OnEnable to OnDisable. On each
 * frame with a new camera image, it copies the pixels into an RGBA byte buffer and decodes them.
 * Any result text goes to the registered callbacks.
 */
using UnityEngine;
using ZXing;
using ZXing.Common;

public class ScanController : MonoBehaviour
{
	public delegate void ScanCallback(string result);

	private ScanCallback callbacks;

	private WebCamTexture cameraTexture;

	private BarcodeReaderGeneric reader = new BarcodeReaderGeneric { Options = new DecodingOptions { PossibleFormats = new BarcodeFormat[] { BarcodeFormat.QR_CODE } } };

	public void AddScanCallback(ScanCallback callback)
	{
		this.callbacks += callback;
	}

	public void RemoveScanCallback(ScanCallback callback)
	{
		this.callbacks -= callback;
	}

	private void OnEnable()
	{
		// The camera texture is made once and reused on later enables.
		if (this.cameraTexture == null)
		{
			this.cameraTexture = new WebCamTexture();
		}
		this.cameraTexture.Play();
	}

	private void OnDisable()
	{
		this.cameraTexture.Stop();
	}

	private void Update()
	{
		// Skips frames that bring no new picture, or that come before the camera reports a size.
		if (!this.cameraTexture.didUpdateThisFrame || this.cameraTexture.width == 0)
		{
			return;
		}
		Color32[] pixels = this.cameraTexture.GetPixels32();
		// Four bytes per pixel in r, g, b, a order match RGBA32; a 200 by 200 image takes 160000
		// bytes.
		byte[] bytes = new byte[pixels.Length * 4];
		for (int i = 0; i < pixels.Length; i++)
		{
			bytes[i * 4] = pixels[i].r;
			bytes[i * 4 + 1] = pixels[i].g;
			bytes[i * 4 + 2] = pixels[i].b;
			bytes[i * 4 + 3] = pixels[i].a;
		}
		Result result = this.reader.Decode(new RGBLuminanceSource(bytes, this.cameraTexture.width, this.cameraTexture.height, RGBLuminanceSource.BitmapFormat.RGBA32));
		if (result != null && this.callbacks != null)
		{
			// Callbacks fire on every frame the code is read, so the same text can arrive many
			// times.
			this.callbacks(result.Text);
		}
	}
}
