/*
 * Checks Form1's drawing by pixel colour. Each test calls 押す, which opens a new form, clicks the
 * named buttons in order and copies the client area into a bitmap. 色 then checks single pixels of
 * that bitmap.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace 簡単な2D図形変換 {
	//ボタンを押し、画面に描かれた色を調べる
	//図形の点(x,y)は画素(250+x, 200-y)に描かれる
	public class Form1Tests {
		//ボタンを順に押して、クライアント領域の画像を返す
		static Bitmap 押す(params string[] buttons) {
			using (Form1 form = new Form1()) {
				form.Show();
				// Buttons are looked up by control name and clicked in the order given, so later
				// clicks act on what earlier ones drew.
				foreach (string name in buttons) {
					((Button)form.Controls[name]).PerformClick();
				}
				// The bitmap matches the client size and is returned after the form is disposed.
				Bitmap bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
				form.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
				return bitmap;
			}
		}

		static void 色(Color expected, Bitmap bitmap, int x, int y) {
			// ARGB values are compared because a named Color never equals the unnamed colour
			// GetPixel returns.
			Assert.Equal(expected.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
		}

		[Fact]
		public void 起動すると白い500x400の画面が出る() {
			Bitmap bitmap = 押す();
			色(Color.White, bitmap, 0, 0);
			色(Color.White, bitmap, 499, 399);
			// Column 500 lies just past the white area, which ends at 499.
			Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(500, 399).ToArgb());
			Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(499, 400).ToArgb());
		}

		[Fact]
		public void 平行移動で赤い図形が左へ200移る() {
			Bitmap bitmap = 押す("button1");
			色(Color.Blue, bitmap, 270, 150);		//(20,50)
			色(Color.Red, bitmap, 70, 150);		//(20-200,50)
		}

		[Fact]
		public void 回転移動で緑は45度赤は90度回る() {
			Bitmap bitmap = 押す("button2");
			色(Color.Blue, bitmap, 270, 150);		//(20,50)
			// 20cos45−50sin45 ≈ −21.2 maps to 250−21 = 229.
			色(Color.Green, bitmap, 229, 150);		//(20,50)を45度 → (-21.2,49.5)
			色(Color.Red, bitmap, 200, 180);		//(20,50)を90度 → (-50,20)
		}

		[Fact]
		public void スケーリングで緑は1_2倍赤はyだけ1_5倍になる() {
			Bitmap bitmap = 押す("button3");
			色(Color.Blue, bitmap, 270, 150);		//(20,50)
			色(Color.Green, bitmap, 346, 140);		//(80,50)×1.2 → (96,60)
			色(Color.Red, bitmap, 330, 125);		//(80,50)のy×1.5 → (80,75)
		}

		[Fact]
		public void 対称変換で緑はx軸赤はy軸に映る() {
			Bitmap bitmap = 押す("button4");
			色(Color.Blue, bitmap, 270, 150);		//(20,50)
			色(Color.Green, bitmap, 270, 250);		//(20,-50)
			色(Color.Red, bitmap, 230, 150);		//(-20,50)
		}

		[Fact]
		public void 押すたびに画面を消して描き直す() {
			Bitmap bitmap = 押す("button1", "button4");
			// A pixel drawn red by button1 is white after button4.
			色(Color.White, bitmap, 70, 150);		//平行移動の赤が消えている
		}
	}
}
