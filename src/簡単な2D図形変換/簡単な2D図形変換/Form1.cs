/*
 * Draws a fixed eight-point outline on a white 500×400 bitmap and, for each button, redraws it
 * alongside translated, rotated, scaled or mirrored copies in other colors. OnPaint only copies
 * the bitmap to the form. Every demo follows the same order: init2D replaces the bitmap and sets
 * its size, origin sets the center, and drawAxis uses both. The outline is then stored in lineDT,
 * transformed through the shared matrix TM into new arrays, and drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace 簡単な2D図形変換 {
	public class Form1 : System.Windows.Forms.Form {
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;

		public Form1() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Nothing is drawn until a button is clicked, so the form first shows this blank white
			// bitmap; size_x and size_y stay zero until init2D runs.
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);		//オフスクリーンバッファを有効化
			image = new Bitmap(500,400);				//ビットマップサイズの指定		
			Graphics G = Graphics.FromImage(image);
			Brush MyBrush = new SolidBrush(Color.White);
			G.FillRectangle(MyBrush, 0, 0, image.Width, image.Height);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Called when paint is needed
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// Copies the whole bitmap to the client's top-left; the 500×400 image leaves the
			// button column at x=576 uncovered.
			e.Graphics.DrawImage(image, 0, 0);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(576, 16);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(96, 24);
			this.button1.TabIndex = 0;
			this.button1.Text = "平行移動";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(576, 48);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(96, 24);
			this.button2.TabIndex = 1;
			this.button2.Text = "回転移動";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(576, 80);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(96, 24);
			this.button3.TabIndex = 2;
			this.button3.Text = "スケーリング";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(576, 112);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(96, 24);
			this.button4.TabIndex = 3;
			this.button4.Text = "対称変換";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(680, 438);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Name = "Form1";
			this.Text = "簡単な2D図形変換";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.Run(new Form1());
		}


		//2次元画面を取得する
		void init2D(int x, int y) {
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);		//オフスクリーンバッファを有効化
			// Replacing the bitmap discards the previous drawing, so a demo never shows the
			// results of an earlier one.
			image = new Bitmap(x, y);				//ビットマップサイズの指定
			Graphics G = Graphics.FromImage(image);
			Brush MyBrush = new SolidBrush(Color.White);
			G.FillRectangle(MyBrush, 0, 0, image.Width, image.Height);

			// drawAxis reads these sizes, so init2D must run before it.
			this.size_x = x;		//画面のサイズ
			this.size_y = y;		//画面のサイズ
			Invalidate();
		}

		//原点をx-yで与える
		void origin(int x, int y) {
			origin_x = x;
			origin_y = y;				//原点位置
		}

		//軸を描く
		void drawAxis() {
			Graphics G = Graphics.FromImage(image);
			Pen MyPen = new Pen(Color.Black);
			MyPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			// The horizontal axis sits at origin_y, inset 10 pixels on each side, with its arrow
			// at the right end. The vertical axis runs from bottom to top so its arrow points up,
			// matching y-up coordinates.
			G.DrawLine(MyPen, 10, origin_y, size_x - 10, origin_y);
			G.DrawLine(MyPen, origin_x, size_y - 10, origin_x, 10);

		}

		//x1-y1からx2-y2へ線を引く
		//xは右方向、yは上方向が定義
		//原点はOxyにとる
		void drawLine(float X1, float Y1, float X2, float Y2, Color C) {
			Graphics G = Graphics.FromImage(image);
			Pen MyPen = new Pen(C, 2);
			MyPen.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
			// Maps y-up coordinates to screen pixels: with origin (250,200), point (0,100) lands
			// at pixel (250,100), above the center.
			G.DrawLine(MyPen, origin_x + X1, origin_y - Y1, origin_x + X2, origin_y - Y2);
		}

		//Pointを指定して直線を描画
		void drawLine(Point P1, Point P2, Color C) {
			drawLine(P1.X, P1.Y, P2.X, P2.Y, C);
		}

		//配列を指定して直線を描画
		void drawLine(Point[] LDT, Color C) {
			// Draws a connected polyline from point i-1 to point i. The outline's first and last
			// points are both (0,100), which closes it. An empty array throws here; a single point
			// draws nothing.
			Point P1 = LDT[0];
			for (int i = 1; i < LDT.Length; i++) {
				Point P2 = LDT[i];
				drawLine(P1, P2, C);
				P1 = P2;
			}
		}


		//変換行列の設定
		private void 変換行列設定(float D11, float D12, float D13, float D21, float D22, float D23, float D31, float D32, float D33) {
			// Row-major: row 0 yields the new x, row 1 the new y, and column 2 of rows 0 and 1
			// holds the translation.
			TM[0, 0] = D11;
			TM[0, 1] = D12;
			TM[0, 2] = D13;

			TM[1, 0] = D21;
			TM[1, 1] = D22;
			TM[1, 2] = D23;

			TM[2, 0] = D31;
			TM[2, 1] = D32;
			TM[2, 2] = D33;

		}

		//表示線分配列の座標を指定
		void 描画線分設定(Point P0, Point P1, Point P2, Point P3, Point P4, Point P5, Point P6, Point P7) {
			lineDT[0] = P0;
			lineDT[1] = P1;
			lineDT[2] = P2;
			lineDT[3] = P3;
			lineDT[4] = P4;
			lineDT[5] = P5;
			lineDT[6] = P6;
			lineDT[7] = P7;
		}

		//点の座標を変換する
		Point 点変換(float[,] TM, Point P) {
			Point P0;
			// Homogeneous product: P.Z is 1 for points built with two coordinates, so TM[0,2] and
			// TM[1,2] act as offsets. For example, (0,100) with row 0 = (1,0,-200) gives x = -200.
			P0.X = TM[0, 0] * P.X + TM[0, 1] * P.Y + TM[0, 2];		//x←a11x+a12y+a13
			P0.Y = TM[1, 0] * P.X + TM[1, 1] * P.Y + TM[1, 2];		//y←a21x+a22y+a23
			// Row 2 is (0,0,1) in every matrix the demos set, so Z stays 1.
			P0.Z = TM[2, 0] * P.X + TM[2, 1] * P.Y + TM[2, 2];
			return P0;
		}

		//Lineの配列を一気に変換する
		Point[] 線分変換(float[,] TM, Point[] LD) {
			int sizeLD = LD.Length;
			// Writes into a new array, so lineDT keeps the original outline and each later
			// transform in a demo starts from it, not from the previous result.
			Point[] LD0 = new Point[sizeLD];

			for (int i = 0; i < sizeLD; i++) {
				LD0[i] = 点変換(TM, LD[i]);
			}

			return LD0;
		}
		//****************************メニュー操作*****************************
		//平行移動
		void 平行移動() {
			init2D(500, 400);
			origin(250, 200);
			drawAxis();

			//図形の描画
			描画線分設定(new Point(0, 100), new Point(40, 0), new Point(60, 0), new Point(100, 100), new Point(80, 100), new Point(55, 40), new Point(30, 100), new Point(0, 100));
			drawLine(lineDT, Color.Blue);

			// Shifts every point 200 to the left: (100,100) becomes (-100,100).
			変換行列設定(1, 0, -200,		//x=x-200
						 0, 1, 0,		//y=y
						 0, 0, 1);		//z=z
			Point[] lD1 = 線分変換(TM, lineDT);
			drawLine(lD1, Color.Red);
			Invalidate();
		}

		//回転移動
		void 回転移動() {
			init2D(500, 400);
			origin(250, 200);
			drawAxis();


			//図形の描画
			描画線分設定(new Point(0, 100), new Point(40, 0), new Point(60, 0), new Point(100, 100), new Point(80, 100), new Point(55, 40), new Point(30, 100), new Point(0, 100));
			drawLine(lineDT, Color.Blue);


			double sita = Math.PI / 180;		//1度のラジアン
			double seta = sita * 45;			//45度

			float sinSeta, cosSeta;
			Point[] lD1;
			sinSeta = (float)Math.Sin(seta);
			cosSeta = (float)Math.Cos(seta);


			// Counterclockwise rotation about the origin in y-up coordinates: at 45°, (100,100)
			// maps to about (0,141.4).
			変換行列設定(cosSeta, -sinSeta, 0,
						 sinSeta, cosSeta, 0,
						 0, 0, 1);
			lD1 = 線分変換(TM, lineDT);
			drawLine(lD1, Color.Green);


			// At 90°, cos is about 0 and sin about 1, so (x,y) becomes roughly (-y,x): (40,0)
			// becomes about (0,40).
			seta = sita * 90;
			sinSeta = (float)Math.Sin(seta);
			cosSeta = (float)Math.Cos(seta);

			変換行列設定(cosSeta, -sinSeta, 0,
						 sinSeta, cosSeta, 0,
						 0, 0, 1);
			lD1 = 線分変換(TM, lineDT);
			drawLine(lD1, Color.Red);
			Invalidate();
		}


		//スケーリング
		void スケーリング() {
			init2D(500, 400);
			origin(250, 200);
			drawAxis();


			//図形の描画
			描画線分設定(new Point(0, 100), new Point(40, 0), new Point(60, 0), new Point(100, 100), new Point(80, 100), new Point(55, 40), new Point(30, 100), new Point(0, 100));
			drawLine(lineDT, Color.Blue);

			// Uniform 1.2 scale about the origin: (100,100) becomes (120,120), so the copy also
			// moves away from the origin.
			変換行列設定(1.2F, 0, 0,
						 0, 1.2F, 0,
						 0, 0, 1);
			Point[] lD1 = 線分変換(TM, lineDT);
			drawLine(lD1, Color.Green);


			// Stretches only y by 1.5: (55,40) becomes (55,60).
			変換行列設定(1, 0, 0,
						 0, 1.5F, 0,
						 0, 0, 1);
			lD1 = 線分変換(TM, lineDT);
			drawLine(lD1, Color.Red);
			Invalidate();
		}

		//対象変換
		void 対称変換() {
			init2D(500, 400);
			origin(250, 200);
			drawAxis();

			//図形の描画
			描画線分設定(new Point(0, 100), new Point(40, 0), new Point(60, 0), new Point(100, 100), new Point(80, 100), new Point(55, 40), new Point(30, 100), new Point(0, 100));
			drawLine(lineDT, Color.Blue);


			// Negating y mirrors the outline across the x-axis: (0,100) becomes (0,-100), while
			// (40,0) stays put.
			変換行列設定(1, 0, 0,		//x軸対象
						 0, -1, 0,
						 0, 0, 1);
			Point[] lD1 = 線分変換(TM, lineDT);
			drawLine(lD1, Color.Green);


			// Negating x mirrors the outline across the y-axis: (100,100) becomes (-100,100).
			変換行列設定(-1, 0, 0,		//y軸対象
						 0, 1, 0,
						 0, 0, 1);
			lD1 = 線分変換(TM, lineDT);
			drawLine(lD1, Color.Red);
			Invalidate();
		}

		//平行移動
		private void button1_Click(object sender, System.EventArgs e) {
			平行移動();
		}

		//回転移動
		private void button2_Click(object sender, System.EventArgs e) {
			回転移動();
		}

		//スケーリング
		private void button3_Click(object sender, System.EventArgs e) {
			スケーリング();
		}

		//対称変換
		private void button4_Click(object sender, System.EventArgs e) {
			対称変換();
		}

		//Imageクラス
		System.Drawing.Image image;

		//原点位置
		float origin_x;
		float origin_y;
		float size_x;
		float size_y;

		/// <summary>
		/// Shared by every demo; each 変換行列設定 call overwrites all nine entries.
		/// </summary>
		float[,] TM = new float[3, 3];
		/// <summary>
		/// Holds exactly eight points, matching the eight parameters of 描画線分設定.
		/// </summary>
		Point[] lineDT = new Point[8];

		private System.ComponentModel.Container components = null;
	}
}
