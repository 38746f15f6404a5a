// Stand-in for Unity's API (not Unity itself): a text on the screen. Nothing is drawn; the host reads the
// texts back (Stage.Texts). Each GUIText owns its material, so colours of different texts stay apart.
using System;

namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		string m_text = string.Empty;
		Material m_material;
		Font m_font;

		public string text { get { return m_text; } set { m_text = value ?? string.Empty; } }
		public Vector2 pixelOffset { get; set; }
		public TextAnchor anchor { get; set; } = TextAnchor.UpperLeft;
		public TextAlignment alignment { get; set; } = TextAlignment.Left;
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; } = FontStyle.Normal;
		public float lineSpacing { get; set; } = 1f;

		public Font font
		{
			get { return m_font ?? (m_font = new Font("Arial")); }
			set { m_font = value; }
		}

		// An assigned material is copied (see Renderer.material). The scenes' texts start black, the game's
		// normal text colour (KDB.Iro[0]); screens test that colour to tell a choosable item from a greyed one.
		public Material material
		{
			get { return m_material ?? (m_material = new Material("Font Material") { color = Color.black }); }
			set { m_material = value == null ? null : new Material(value); }
		}

		// The text's rectangle on the screen (origin bottom left), estimated: a full-width character is
		// fontSize wide, an ASCII one half that; a line is fontSize * lineSpacing high (fontSize 0 = 16).
		public Rect GetScreenRect()
		{
			float size = fontSize > 0 ? fontSize : 16f;
			string[] lines = m_text.Split('\n');
			float width = 0f;
			foreach (string line in lines)
			{
				float w = 0f;
				foreach (char c in line) w += c < 128 ? size / 2f : size;
				width = Math.Max(width, w);
			}
			float height = lines.Length * size * lineSpacing;
			Vector3 p = transform.position;
			float x = p.x * Screen.width + pixelOffset.x;
			float y = p.y * Screen.height + pixelOffset.y;
			int column = (int)anchor % 3, row = (int)anchor / 3;
			x -= column * width / 2f;
			y -= (2 - row) * height / 2f;
			return new Rect(x, y, width, height);
		}
	}
}
