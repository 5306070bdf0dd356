using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Tween direction -- either forward or reverse.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are -1 and +1, and Toggle is 0.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// How to handle enabled state of an object when it's disabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// The explicit numbers are what Unity serializes, so changing them alters saved settings.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// Whether to disable the game object on certain conditions.
	/// </summary>

	public enum DisableCondition
	{
		DoNotDisable = 0,
		DisableAfterForward = 1,
		/// <summary>
		/// These values match Direction: -1 for reverse and 1 for forward.
		/// </summary>
		DisableAfterReverse = -1,
	}

	/// <summary>
	/// What events will trigger the tween to play().
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Note that despite the name this will always fire OnActivate(true).
		/// If you wish to fire OnActivate(false), check the OnMouseHover(false) event.
		/// </summary>
		
		OnClick = 0,
		/// <summary>
		/// Saved triggers are stored as these numbers, so new entries go at the end rather than in
		/// between.
		/// </summary>
		OnHover = 1,
		OnPress = 2,

		OnHoverTrue = 3,
		OnHoverFalse = 4,
		OnPressTrue = 5,
		OnPressFalse = 6,

		/// <summary>
		/// Like OnClick, will always fire OnActivate(true).
		/// If you wish to fire OnActivate(false), check the OnToggle(false) event.
		/// </summary>

		OnActivate = 7,
		OnActivateTrue = 8,
		OnActivateFalse = 9,

		OnDoubleClick = 10,

		OnSelect = 11,
		OnSelectTrue = 12,
		OnSelectFalse = 13,
	}
}
