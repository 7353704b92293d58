// Part of the stand-in for the game engine: what would be drawn. Nothing is rendered or animated;
// textures are blank placeholders and GUI elements keep their values for hit tests and reading.
namespace UnityEngine
{
	public class Texture : Object
	{
		/// <summary>
		/// For the host: a blank placeholder of this size.
		/// </summary>
		public Texture(string name, int width, int height)
		{
			this.name = name;
			this.width = width;
			this.height = height;
		}

		public int width { get; }
		public int height { get; }
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class ParticleSystem : Component
	{
		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}
	}

	public class Camera : Behaviour
	{
		public float aspect
		{
			get { return (float)Screen.width / Screen.height; }
		}
	}

	/// <summary>
	/// Animations are not played; the parameters are taken and dropped.
	/// </summary>
	public class Animator : Behaviour
	{
		public void SetTrigger(string name)
		{
		}

		public void SetBool(string name, bool value)
		{
		}

		public void SetFloat(string name, float value)
		{
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// The object's position (0-1 of the screen) times the screen size, plus pixelInset,
		/// contains the point.
		/// </summary>
		public bool HitTest(Vector3 screenPosition)
		{
			float x = transform.position.x * Screen.width + pixelInset.x;
			float y = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= x && screenPosition.x <= x + pixelInset.width
				&& screenPosition.y >= y && screenPosition.y <= y + pixelInset.height;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public Color color;
		public int fontSize;
	}
}
