/*
 * Builds the app's custom Android views and checks how they lay out their children, set fonts,
 * colours, gravity and margins, tint images, and raise their tap events. Child walks a view tree
 * by child indexes, so each path depends on the exact order in which a view adds its subviews.
 * Fonts are compared by name and size through AssertFont. The square frame theory drives
 * measurement with each mode pair and checks the resulting size.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using BririMex.Views;
using WelbeBex.Xplat.UI;
using WelbeBex.Xplat.UI.Droid;
using Xunit;

namespace BririMex.Tests.Views
{
	public class ViewTests
	{
		/// <summary>
		/// xUnit makes a new test class instance per test, so each test gets its own context.
		/// </summary>
		readonly Context context = new Context();

		static void AssertFont(string name, float size, Font font)
		{
			Assert.Equal(name, font.Name);
			Assert.Equal(size, font.Size);
		}

		/// <summary>
		/// Each index picks a child of the current view, which must be a ViewGroup at every step
		/// except the last.
		/// </summary>
		static T Child<T>(View parent, params int[] path) where T : View
		{
			foreach (var i in path)
				parent = ((ViewGroup)parent).GetChildAt(i);
			return (T)parent;
		}

		[Fact]
		public void ServicePanelDataGroupShowsLabelsSwitchesFontAndHides()
		{
			// Makes a right-aligned group of header "Data" over value "2 GB".
			var panel = new ServicePanelDataGroup("Data", "2 GB", HorizontalGravity.Right, false, context);

			var holder = Child<LinearLayout>(panel, 0);
			Assert.Equal(Orientation.Vertical, holder.Orientation);
			Assert.Same(panel.header, holder.GetChildAt(0));
			var data = Child<XLabel>(holder, 1);
			Assert.Same(panel.data, data);
			// The value sits 3 units below the header.
			Assert.Equal(3, ((LinearLayout.LayoutParams)data.LayoutParameters).TopMargin);
			Assert.Equal(("Data", 2, GravityFlags.Top | GravityFlags.Right), (panel.header.Text, panel.header.MaximumLines, ((XLabel)panel.header).Gravity));
			AssertFont("Lato-Regular", 14, panel.header.Font);
			Assert.Equal((BrandColour.GreyText, BrandColour.DarkText), (panel.header.TextColour, data.TextColour));
			Assert.Equal(("2 GB", GravityFlags.Top | GravityFlags.Right), (data.Text, data.Gravity));
			AssertFont("Lato-Regular", 14, data.Font);

			// The large data label doubles the value font from 14 to 28 and leaves the header as
			// it was.
			panel.BigDataLabel = true;
			AssertFont("Lato-Regular", 28, data.Font);
			// Hiding uses Gone, so the group takes no layout space while hidden.
			panel.IsHidden = true;
			Assert.Equal(ViewStates.Gone, panel.Visibility);
			panel.IsHidden = false;
			Assert.Equal(ViewStates.Visible, panel.Visibility);
		}

		[Fact]
		public void ServicePanelLabelRowStacksLabelsAndRaisesTaps()
		{
			var row = new ServicePanelLabelRow(context);
			// The left stack is the first child of the row's first child.
			var left = Child<LinearLayout>(row, 0, 0);
			var leftLayout = (LinearLayout.LayoutParams)left.LayoutParameters;
			// Zero width with weight 1 lets the left stack take whatever width the detail label
			// leaves.
			Assert.Equal((0, 1f), (leftLayout.Width, leftLayout.Weight));
			Assert.Same(row.titleSecondLabel, Child<View>(left, 0, 1));
			Assert.Equal(9, ((LinearLayout.LayoutParams)row.titleSecondLabel.LayoutParameters).LeftMargin);
			Assert.Same(row.subtitleLabel, left.GetChildAt(1));
			Assert.Same(row.detailLabel, Child<View>(row, 0, 1));
			Assert.Equal(24, ((LinearLayout.LayoutParams)row.detailLabel.LayoutParameters).LeftMargin);
			AssertFont("Lato-Bold", 13, row.titleLabel.Font);
			AssertFont("Lato-Regular", 14, row.subtitleLabel.Font);
			Assert.Equal((BrandColour.Violet, GravityFlags.Top | GravityFlags.Right), (row.titleSecondLabel.TextColour, row.detailLabel.Gravity));

			var taps = "";
			row.TitleLabelActioned += () => taps += "t";
			row.TitleSecondLabelActioned += () => taps += "2";
			row.SubtitleLabelActioned += () => taps += "s";
			row.titleLabel.PerformClick();
			row.titleSecondLabel.PerformClick();
			row.subtitleLabel.PerformClick();
			// The detail label has no tap event, so the taps read only "t2s".
			row.detailLabel.PerformClick();
			Assert.Equal("t2s", taps);
		}

		[Fact]
		public void TitleDetailLabelRowWeighsTitleAndRaisesTap()
		{
			var row = new TitleDetailLabelRow(context);
			Assert.Same(row.titleLabel, Child<View>(row, 0, 0));
			Assert.Equal(1f, ((LinearLayout.LayoutParams)row.titleLabel.LayoutParameters).Weight);
			var detail = (LinearLayout.LayoutParams)row.detailLabel.LayoutParameters;
			Assert.Equal((0f, 24), (detail.Weight, detail.LeftMargin));
			AssertFont("Lato-BoldItalic", 13, row.detailLabel.Font);

			int taps = 0;
			row.TitleLabelActioned += () => taps++;
			// One click raises TitleLabelActioned once.
			row.titleLabel.PerformClick();
			Assert.Equal(1, taps);
		}

		[Fact]
		public void VerticalIconTextButtonTintsImageAndRaisesActioned()
		{
			var button = new VerticalIconTextButton(context) { Text = "Call", TintColour = BrandColour.PRIDATROBlue };
			// A 2 by 1 bitmap: the first pixel is fully transparent and the second is half-alpha
			// red.
			button.Image = new Image(Bitmap.CreateBitmap(new[] { 0, unchecked((int)0x80FF0000) }, 2, 1, Bitmap.Config.Argb8888));

			// Tinting leaves a transparent pixel transparent.
			Assert.Equal(0, button.Image.GetPixel(0, 0) >> 24);
			// The visible pixel keeps its 0x80 alpha and takes its colour from the tint.
			Assert.Equal(unchecked((int)0x800054A6), button.Image.GetPixel(1, 0));
			var imageButton = Child<XImageButton>(button, 0, 0, 1, 0);
			var dark = BrandColour.PRIDATROBlue.DarkerShade().DarkerShade();
			// The highlighted image uses the tint darkened twice, with the same 0x80 alpha.
			Assert.Equal(unchecked((int)0x80000000) | dark.R << 16 | dark.G << 8 | dark.B, imageButton.HighlightedImage.GetPixel(1, 0));
			var square = (LinearLayout.LayoutParams)imageButton.Parent.LayoutParameters;
			// Zero width with weight 75 sizes the image square's holder by weight alone.
			Assert.Equal((0, 75f), (square.Width, square.Weight));

			button.TintColour = Colour.White;
			// Changing the tint re-tints the image that was already set.
			Assert.Equal(unchecked((int)0x80FFFFFF), button.Image.GetPixel(1, 0));
			var label = Child<XLabel>(button, 0, 1);
			Assert.Equal(("Call", Colour.White, 48), (label.Text, label.TextColour, ((LinearLayout.LayoutParams)label.LayoutParameters).TopMargin));
			AssertFont("Lato-Regular", 10, button.Font);

			int actioned = 0;
			button.Actioned += () => actioned++;
			button.PerformClick();
			imageButton.PerformClick();
			// Both the button and its inner image button raise Actioned, so two clicks count 2.
			Assert.Equal(2, actioned);
		}

		[Fact]
		public void WhiteButtonSetsBrandDefaultsOverBase()
		{
			var button = new WhiteButton(context);
			// These brand values replace the base button's defaults as soon as it is constructed.
			Assert.Equal((0.5f, 4f), (button.BorderWidth, button.CornerRadius));
			Assert.Equal((BrandColour.GreyText, Colour.White, BrandColour.BlueBackground), (button.BorderColour, button.BackgroundColour, button.TextColour));
			Assert.Equal(new Colour(0, 114, 206, 102), button.HighlightedBackgroundColour);
			Assert.Equal(BrandColour.BlueBackground.DarkerShade(), button.HighlightedTextColour);
			AssertFont("Lato-Bold", 14, button.Font);
		}

		[Fact]
		public void TextArraySpinnerRightAlignsClosedAndDialogItems()
		{
			var spinner = new TextArraySpinner(context, new[] { "1 GB", "5 GB" });
			Assert.Equal((SpinnerMode.Dialog, GravityFlags.Right), (spinner.Mode, spinner.Gravity));

			// The closed view shows the item at the given position, here the second item.
			var closed = (TextView)spinner.Adapter.GetView(1, null, spinner);
			var item = (TextView)spinner.Adapter.GetDropDownView(0, null, spinner);
			Assert.Equal(("5 GB", "1 GB"), (closed.Text, item.Text));
			foreach (var view in new[] { closed, item })
				Assert.Equal((TextAlignment.Gravity, GravityFlags.Right | GravityFlags.CenterVertical), (view.TextAlignment, view.Gravity));
			// Drop-down items carry extra right padding, 54 against 24 on the other sides.
			Assert.Equal((24, 24, 54, 24), (item.PaddingLeft, item.PaddingTop, item.PaddingRight, item.PaddingBottom));
		}

		/// <summary>
		/// Exactly 300 with height unconstrained gives a 300 square, and capping height at 200
		/// gives 200. With neither side constrained, the 120 by 80 child yields 80.
		/// </summary>
		[Theory]
		[InlineData(300, MeasureSpecMode.Exactly, 0, MeasureSpecMode.Unspecified, 300)]
		[InlineData(300, MeasureSpecMode.Exactly, 200, MeasureSpecMode.AtMost, 200)]
		[InlineData(0, MeasureSpecMode.Unspecified, 0, MeasureSpecMode.Unspecified, 80)]
		public void SquareFrameLayoutMeasuresSquare(int width, MeasureSpecMode widthMode, int height, MeasureSpecMode heightMode, int size)
		{
			var frame = new SquareFrameLayout(context);
			frame.AddView(new View(context), new FrameLayout.LayoutParams(120, 80));
			frame.Measure(View.MeasureSpec.MakeMeasureSpec(width, widthMode), View.MeasureSpec.MakeMeasureSpec(height, heightMode));
			Assert.Equal((size, size), (frame.MeasuredWidth, frame.MeasuredHeight));
		}
	}
}
