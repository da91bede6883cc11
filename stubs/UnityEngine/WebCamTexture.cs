// Stand-in for the Unity engine's camera: a device stand-in. Its frames are pixels that the host hands in.
namespace UnityEngine
{
	public class WebCamTexture : Texture
	{
		private static Color32[] framePixels = new Color32[0];

		private static int frameWidth;

		private static int frameHeight;

		private static int frameNumber;

		private int seenFrame;

		// The host puts a picture in front of the camera.
		public static void HandIn(Color32[] pixels, int width, int height)
		{
			framePixels = pixels;
			frameWidth = width;
			frameHeight = height;
			frameNumber++;
		}

		internal static void Reset()
		{
			HandIn(new Color32[0], 0, 0);
		}

		public bool isPlaying { get; private set; }

		public int width
		{
			get { return frameWidth; }
		}

		public int height
		{
			get { return frameHeight; }
		}

		public bool didUpdateThisFrame
		{
			get { return this.isPlaying && this.seenFrame != frameNumber; }
		}

		public void Play()
		{
			this.isPlaying = true;
		}

		public void Stop()
		{
			this.isPlaying = false;
		}

		public Color32[] GetPixels32()
		{
			this.seenFrame = frameNumber;
			return framePixels;
		}
	}
}
