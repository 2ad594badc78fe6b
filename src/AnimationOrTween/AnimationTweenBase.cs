using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Unity stores enum fields as their integer values. Inserting or reordering entries shifts
	/// every later value and changes saved inspector choices.
	/// </summary>
	public enum Trigger
	{
		OnClick,			// Single click, no hover
		OnHover,			// Any hover event
		OnPress,			// Any press event
		OnHoverTrue,		// Transition to hover=true
		OnHoverFalse,		// Transition to hover=false
		OnPressTrue,		// Transition to pressed=true, mouse down
		OnPressFalse,		// Transition to pressed=false, mouse up
		OnActivate,         // value=true when enabled, value=false when disabled
		OnActivateTrue,     // value=true when enabled
		OnActivateFalse,    // value=false when disabled
		OnDoubleClick,		// Double-click, no hover
		OnSelect,			// Toggles every time the item is selected
		OnSelectTrue,		// Transition to selected=true
		OnSelectFalse		// Transition to selected=false
	}

	/// <summary>
	/// Numeric values matter: Reverse is the negation of Forward and Toggle is zero.
	/// </summary>
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// DoNothing is 0, the default of an unset field.
	/// </summary>
	public enum EnableCondition
	{
		/// <summary>
		/// Do not do anything.
		/// </summary>

		DoNothing,

		/// <summary>
		/// Enable the object that contains the UITweener before playing it.
		/// </summary>

		EnableThenPlay,

		/// <summary>
		/// Play the tween regardless of whether the game object is active or not.
		/// </summary>

		IgnoreDisabledState,
	}

	/// <summary>
	/// Values mirror Direction: DisableAfterReverse is −1 like Reverse, and DisableAfterForward is
	/// 1 like Forward.
	/// </summary>
	public enum DisableCondition
	{
		/// <summary>
		/// Disable after reverse playback only (originally enabled by DisableAfterForward).
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Do not disable the object after tween finishes playing.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable the object and the UITweener component after the animation finishes playing in the forward direction.
		/// </summary>

		DisableAfterForward = 1,
	}
}
