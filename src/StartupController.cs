/*
 * On Start, runs AppConfig.Init before the game's Init; the clip fields are static, shared by all
 * instances.
 */
using UnityEngine;

public class StartupController : MonoBehaviour
{
	public static AudioClip[] ButtonSounds;

	public static AudioClip IntroClip;

	public static AudioClip ClickClip;

	public BingoGame Game;

	private void Start()
	{
		AppConfig.Init();
		this.Game.Init();
	}
}
