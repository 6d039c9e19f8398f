// Stand-in for SharpDevelop's menu component (SharpDevelop.Gui.Components), which no package registry
// serves: only what obveRen.cs uses. RichMenuItem is an owner-drawn MenuItem that measures and draws its
// own text, mnemonic, separator ("-") and icon, where one is set, in a flat VS.NET look.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace SharpDevelop.Gui.Components
{
	public enum IconMenuStyle
	{
		VSNet
	}

	public class RichMenuItem : System.Windows.Forms.MenuItem
	{
		private const int iconWidth = 24;

		public String Description { get; set; }
		public Image Icon { get; set; }
		public IconMenuStyle MenuStyle { get; set; }
		public String ShortcutText { get; set; }

		private bool IsTopLevel
		{
			get { return Parent is MainMenu; }
		}

		private StringFormat TextFormat(DrawItemState state)
		{
			StringFormat format = new StringFormat();
			format.LineAlignment = StringAlignment.Center;
			format.HotkeyPrefix = (state & DrawItemState.NoAccelerator) != 0 ? HotkeyPrefix.Hide : HotkeyPrefix.Show;
			return format;
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			if(Text == "-")
			{
				e.ItemWidth = iconWidth;
				e.ItemHeight = 3;
				return;
			}
			SizeF size = e.Graphics.MeasureString(Text, SystemInformation.MenuFont, PointF.Empty, TextFormat(DrawItemState.None));
			if(IsTopLevel)
			{
				e.ItemWidth = (int)size.Width;
				e.ItemHeight = SystemInformation.MenuHeight;
			}
			else
			{
				e.ItemWidth = iconWidth + (int)size.Width + 24;
				e.ItemHeight = Math.Max(22, (int)size.Height + 6);
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle bounds = e.Bounds;
			Rectangle textBounds = bounds;
			bool selected = (e.State & (DrawItemState.Selected | DrawItemState.HotLight)) != 0;
			StringFormat format = TextFormat(e.State);
			if(IsTopLevel)
				format.Alignment = StringAlignment.Center;
			else
			{
				textBounds = new Rectangle(bounds.Left + iconWidth + 6, bounds.Top, bounds.Width - iconWidth - 6, bounds.Height);
				g.FillRectangle(SystemBrushes.Window, bounds);
			}
			g.FillRectangle(SystemBrushes.Control, bounds.Left, bounds.Top, IsTopLevel ? bounds.Width : iconWidth, bounds.Height);
			if(Text == "-")
			{
				g.DrawLine(SystemPens.ControlDark, textBounds.Left, bounds.Top + 1, bounds.Right, bounds.Top + 1);
				return;
			}
			if(selected && Enabled)
			{
				Rectangle frame = new Rectangle(bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1);
				using(SolidBrush brush = new SolidBrush(Color.FromArgb(182, 189, 210)))
					g.FillRectangle(brush, frame);
				g.DrawRectangle(SystemPens.Highlight, frame);
			}
			if(Icon != null && !IsTopLevel)
				g.DrawImage(Icon, bounds.Left + (iconWidth - 16) / 2, bounds.Top + (bounds.Height - 16) / 2, 16, 16);
			g.DrawString(Text, SystemInformation.MenuFont, Enabled ? SystemBrushes.MenuText : SystemBrushes.GrayText, textBounds, format);
		}
	}
}
