// The host's part: builds in code the scene that the Unity editor would hold, and drives the engine loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds one shared instance of each concrete MonoBehaviour type in the game's assembly. It fills
/// their empty public fields with shared or new objects through a queue, and wires what filling
/// cannot. It then hides the listed types and lets the engine run their Awake and OnEnable.
/// </summary>
public class Scene
{
	// Array lengths that the scripts index; any other array gets three elements.
	private static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
	{
		{ "DrawnBallsPanel.Balls", 90 }, { "NumberBoard.Numbers", 90 }, { "AudioPlayer.Zone0Clips", 90 }, { "AudioPlayer.Zone1Clips", 90 },
		{ "AudioPlayer.Zone2Clips", 90 }, { "AudioPlayer.NumberClips", 15 }, { "StageBar.Stages", 4 }, { "SelectionPanel.Banners", 4 },
		{ "CharacterPortrait.PortraitSprites", 4 }, { "RowList.Rows", 15 }, { "ScoreRow.Cells", 5 }, { "BingoCard2.Cells", 15 },
		{ "CardView.Cells", 15 }, { "BingoGame.ExtraPanels", 15 }, { "LoginPanel.LoginButtons", 2 }, { "BattleResultPanel.EnemyViews", 2 },
		{ "OfferRotator.Faces", 2 }, { "OfferRotator.Colors", 2 }, { "PasswordChangePanel.ConfirmButtons", 2 }
	};

	// GameObject fields that hold a component, and fields that get their own instance rather than the shared one.
	private static readonly Dictionary<string, Type> Holders = new Dictionary<string, Type>
	{
		{ "BingoGame.AutoMarkPanel", typeof(AutoMarker) }, { "BingoGame.PasswordPanel", typeof(PasswordChangePanel) },
		{ "BingoGame.MovesPanel", typeof(RemoteDataLoader) }, { "BingoGame.ResultsPanel", typeof(ResultsScreen2) },
		{ "LoginPanel.QrReaderObject", typeof(ScanController) }, { "PinPanel.ConfirmPanel", typeof(KeypadInput) },
		{ "BattleResultPanel.ListContainer", typeof(ObjectPool) }, { "LabelColorizer.Marker", typeof(Image) },
		{ "PageScroller.NextButton", typeof(Button) }, { "PageScroller.PrevButton", typeof(Button) }
	};

	private static readonly Dictionary<string, Type> OwnInstances = new Dictionary<string, Type>
	{
		{ "BingoGame.RowTemplate", typeof(BingoCard2) }, { "BingoGame.BallTemplate", typeof(BallView) },
		{ "BattleResultPanel.EnemyViewTemplate", typeof(CardView) }, { "CardListController.Template", typeof(ChoiceButton) }
	};

	// Popups, menus, dialogs and templates start hidden, as the scene has them.
	private static readonly HashSet<string> Hidden = new HashSet<string>
	{
		"MessagePopup", "DialogPopup", "NetworkClient", "PasswordChangePanel", "RemoteDataLoader", "ResultsScreen2", "CardListController", "CardPurchaseForm",
		"ResultPopup", "SelectionPanel", "WinnerBoard", "AutoMarker", "BattleResultPanel", "ScanController", "KeypadInput", "IdleCountdown", "ObjectPool",
		"OptionsMenu", "ClockPanel", "QueryPanel", "ReplayView", "ErrorPanel", "WaitingPanel", "FinalPanel", "LoadingPanel", "LoadingOverlay",
		"OfferPanel", "QrPanel", "StringDecoder", "ExtraPanel", "RowTemplate", "BallTemplate", "EnemyViewTemplate", "Template"
	};

	/// <summary>
	/// Holds one component per exact type. Get and Create resolve references through this map, so
	/// every field of a given MonoBehaviour type points to the same object unless OwnInstances
	/// names that field.
	/// </summary>
	private readonly Dictionary<Type, MonoBehaviour> shared = new Dictionary<Type, MonoBehaviour>();

	/// <summary>
	/// Holds components whose fields are still unfilled. Create adds each new component here, so
	/// the loop in Build runs until no new ones appear.
	/// </summary>
	private readonly Queue<Component> unfilled = new Queue<Component>();

	public static Scene Build()
	{
		Engine.Reset();
		// Loading holds back Awake and OnEnable until Activate. This way no script runs on
		// half-filled fields, or before the hidden objects are turned off.
		Engine.Loading = true;
		Scene scene = new Scene();
		foreach (Type type in typeof(BingoGame).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && !t.IsAbstract))
		{
			GameObject go = new GameObject(type.Name);
			scene.shared[type] = (MonoBehaviour)go.AddComponent(type);
			scene.unfilled.Enqueue(scene.shared[type]);
		}
		while (scene.unfilled.Count > 0)
		{
			scene.Fill(scene.unfilled.Dequeue());
		}
		scene.Wire();
		// Hiding comes after filling, so hidden objects still get their fields. It also comes
		// before Activate, so they get no Awake or OnEnable at start.
		foreach (MonoBehaviour b in scene.shared.Values.Where(b => Hidden.Contains(b.GetType().Name)))
		{
			b.gameObject.SetActive(false);
		}
		Engine.Activate();
		return scene;
	}

	public T Get<T>() where T : MonoBehaviour
	{
		// This matches the exact type only: Get<MessagePopup> gives the MessagePopup instance, not
		// the DialogPopup one. An abstract or unknown type throws KeyNotFoundException.
		return (T)this.shared[typeof(T)];
	}

	public MonoBehaviour Get(string typeName)
	{
		// This matches the short type name; with no match, First throws.
		return this.shared.Values.First(b => b.GetType().Name == typeName);
	}

	// Runs the loop in real time, a frame each 20 ms, for the given seconds or until done.
	public void Wait(float seconds)
	{
		this.RunUntil(() => false, seconds);
	}

	/// <summary>
	/// Checks done before each 20 ms frame and once more at the end, and returns that last result.
	/// For example, 0.1 seconds gives about five frames, each followed by a real sleep.
	/// </summary>
	public bool RunUntil(Func<bool> done, float seconds)
	{
		for (float t = 0f; t < seconds && !Engine.QuitRequested; t += 0.02f)
		{
			if (done())
			{
				return true;
			}
			Engine.Step(0.02f);
			Thread.Sleep(20);
		}
		return done();
	}

	private void Fill(Component c)
	{
		// Only public instance fields are filled. A non-null value is kept, which covers every
		// value-type field, and NonSerialized fields are skipped.
		foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			string key = c.GetType().Name + "." + field.Name;
			if (field.GetValue(c) != null || field.IsDefined(typeof(NonSerializedAttribute), false))
			{
				continue;
			}
			// The serializer never leaves a string null: the scene holds it as an empty string.
			if (field.FieldType == typeof(string))
			{
				field.SetValue(c, string.Empty);
				continue;
			}
			Type element = field.FieldType.GetElementType();
			if (field.FieldType.IsArray && (element == typeof(Color) || typeof(UnityEngine.Object).IsAssignableFrom(element)))
			{
				// The length comes from Lengths under "Type.Field", or 3 if absent. Color arrays
				// keep default colors, because the loop stops at once for value types. Object
				// arrays get a new element per index, named after the field: for example, Cells0
				// to Cells14 for BingoCard2.Cells.
				Array array = Array.CreateInstance(element, Lengths.TryGetValue(key, out int n) ? n : 3);
				for (int i = 0; i < array.Length && !element.IsValueType; i++)
				{
					// MonoBehaviour elements are passed as own types, so each element gets its own
					// instance rather than the shared one.
					array.SetValue(this.Create(element, field.Name + i, c, element.IsSubclassOf(typeof(MonoBehaviour)) ? element : null), i);
				}
				field.SetValue(c, array);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
			{
				Holders.TryGetValue(key, out Type holder);
				OwnInstances.TryGetValue(key, out Type own);
				// An absent key leaves own or holder null, so Create falls back to the field's
				// type.
				field.SetValue(c, this.Create(field.FieldType, field.Name, c, own, holder));
			}
		}
	}

	/// <summary>
	/// Chooses the own type first, then the holder, then the field type. Without an own type, a
	/// shared instance is reused, and a GameObject field gets that instance's GameObject. Otherwise
	/// a child GameObject of the owner is made and given a new component. For example,
	/// BingoGame.RowTemplate gets a fresh BingoCard2 on a hidden child named RowTemplate.
	/// </summary>
	private object Create(Type type, string name, Component owner, Type own, Type holder = null)
	{
		Type kind = own ?? holder ?? type;
		if (own == null && this.shared.TryGetValue(kind, out MonoBehaviour instance))
		{
			return type == typeof(GameObject) ? instance.gameObject : (object)instance;
		}
		if (!typeof(Component).IsAssignableFrom(kind) && kind != typeof(GameObject))
		{
			// A Unity object that is neither a component nor a GameObject, such as an AudioClip,
			// comes from its parameterless constructor.
			return Activator.CreateInstance(kind);
		}
		GameObject go = new GameObject(name);
		go.transform.SetParent(owner.transform);
		// Here Hidden is checked against the field name, such as Template, while Build checks type
		// names.
		go.SetActive(!Hidden.Contains(name));
		if (kind == typeof(GameObject) || kind == typeof(Transform))
		{
			return kind == typeof(GameObject) ? go : (object)go.transform;
		}
		// The new component is queued so that its own fields get filled too.
		Component component = go.AddComponent(kind);
		this.unfilled.Enqueue(component);
		return type == typeof(GameObject) ? go : (object)component;
	}

	// What the editor wires by hand: start-up clips, slider events, the pages of PageScroller.
	private void Wire()
	{
		// Fill reads instance fields only and leaves static ones alone, so the start-up clips are
		// set here.
		StartupController.ButtonSounds = new AudioClip[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		StartupController.IntroClip = new AudioClip();
		StartupController.ClickClip = new AudioClip();
		AudioPlayer audio = this.Get<AudioPlayer>();
		audio.SfxVolumeSlider.onValueChanged.AddListener(audio.setSndVol);
		audio.MusicVolumeSlider.onValueChanged.AddListener(audio.setMusVol);
		PageScroller pages = this.Get<PageScroller>();
		pages.PageSlider.onValueChanged.AddListener(pages.OnSliderChanged);
		((RectTransform)pages.transform).sizeDelta = new Vector2(300f, 200f);
		GameObject content = new GameObject("Pages");
		content.transform.SetParent(pages.transform);
		pages.GetComponent<ScrollRect>().content = (RectTransform)content.transform;
		// Makes three pages under the scroll content, and a dot Image under PageImagesContainer
		// for each, so the page and dot counts match.
		for (int i = 0; i < 3; i++)
		{
			new GameObject("Page" + i).transform.SetParent(content.transform);
			new GameObject("Dot" + i).AddComponent<Image>().transform.SetParent(pages.PageImagesContainer);
		}
	}
}
