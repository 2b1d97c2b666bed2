using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions
{
	/// <summary>
	/// The vertical layout stacks the sections and the size fitter resizes the group. ToggleGroup
	/// allows at most one toggle in it to be on.
	/// </summary>
	[RequireComponent(typeof(VerticalLayoutGroup), typeof(ContentSizeFitter), typeof(ToggleGroup))]
	[AddComponentMenu("UI/Extensions/Accordion/Accordion Group")]
	public class Accordion : MonoBehaviour {
		[SerializeField]
		private Transition m_Transition;
		/// <summary>
		/// The Transition mode for the Accordion
		/// </summary>
		public Transition transition { get { return m_Transition; } set { m_Transition = value; } }

		[SerializeField]
		private float m_TransitionDuration = 0.3f;
		/// <summary>
		/// The Duration for the transition effect
		/// </summary>
		public float transitionDuration { get { return m_TransitionDuration; } set { m_TransitionDuration = value; } }

		/// <summary>
		/// Transition mode for a Accordion.
		/// </summary>
		public enum Transition
		{
			Instant,
			Tween
		}
	}
}
