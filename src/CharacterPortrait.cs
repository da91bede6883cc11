/*
 * Swaps sprites on the portrait and skin renderers by index. SetPortraitSprite clamps its index to
 * 0..3, so PortraitSprites needs four entries, while SetSkinSprite uses its index as given.
 */
using UnityEngine;

public class CharacterPortrait : MonoBehaviour {
	public SpriteRenderer PortraitRenderer;
	public SpriteRenderer SkinRenderer;
	public SpriteRenderer HairRenderer;
	public SpriteRenderer AccessoryRenderer;
	public Sprite[] PortraitSprites, SkinSprites, HairSprites, AccessorySprites, FrameSprites;

	public void SetSkinSprite(int index){
		SkinRenderer.sprite = SkinSprites [index];
	}

	public void SetPortraitSprite(int index){
		if (index < 0)
			index = 0;
		if (index > 3)
			index = 3;
		PortraitRenderer.sprite = PortraitSprites [index];
	}
}
