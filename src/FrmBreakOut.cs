/*
 * Runs a brick-breaking game inside a form. A 40 ms timer calls GameTic and then Invalidate:
 * GameTic moves the ball, bounces it off the walls, the paddle and the bricks, and counts lost
 * balls, and OnPaint then redraws the whole frame through a back buffer. Mouse movement sets the
 * paddle's left edge. The bricks sit in a row-by-column array that NewGame fills and that is
 * rebuilt, with more columns, a faster ball and a smaller paddle, each time every brick is gone.
 * Score, ball count, velocities and the brick array are shared by the tick, paint and menu
 * handlers. LoadConfiguration and MyConfig supply the speed, sound and vibration settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace BreakMyBricks
{
	public class frmBreakOut : BaseClass
	{
		/// <summary>
		/// Five rows 25 px tall fill the top 125 px of the client area.
		/// </summary>
		private const int brickHeight = 25;      
        private const int brickRows = 5;
		/// <summary>
		/// Left edge of the paddle in client pixels. The mouse handler writes it without clamping,
		/// so it can lie past either side.
		/// </summary>
		private double _paddlePosition;		               
		System.Media.SoundPlayer sndExplosion;
		System.Media.SoundPlayer sndPaddle;        
		private double _paddleSize = 75;
		Ball myBall = new Ball();
		public int brickWidth;
        /// <summary>
        /// Reads never go below 10, though the field can. Starting at 75 and losing 10 per level
        /// gives 65, 55 … 15, 5. The value 5 reads as 10, the next level stores 10 - 10 = 0, and
        /// from then on it stays at 0 and reads as 10.
        /// </summary>
        public double PaddleSize 
		{
            get 
			{
                if (_paddleSize < 10) { return 10; }

                return _paddleSize;
            }
            set 
			{
                _paddleSize = value;
            }
        }

        public double PaddlePosition 
		{
            get 
			{
                return _paddlePosition;
            }
            set 
			{
                _paddlePosition = value;
            }
        }
       
        /// <summary>
        /// Worked out again on every read. Every loop over brickArray uses it as the bound, so it
        /// has to agree with the array's second dimension, which is sized from it. It can differ
        /// from NumberOfColumns: 19 columns gives brickWidth 240 / 19 = 12, and 240 / 12 = 20.
        /// </summary>
        public int BrickColumns 
		{
            get 
			{                
                return ClientSize.Width / brickWidth;
            }
        }

        /// <summary>
        /// Indexed [row, column]. loadBricks fills every cell, and a hit brick stays in its cell
        /// with isVisible false.
        /// </summary>
        private Brick[,] _brickArray;

        public Brick[,] brickArray 
		{
            get 
			{
                return _brickArray;
            }
            set 
			{
                _brickArray = value;
            }
        }

        /// <summary>
        /// The number of columns asked for, which goes up by 2 on each cleared level: 7, 9, 11 and
        /// so on.
        /// </summary>
        private int _numOfColumns = 7;

        public int NumberOfColumns 
		{
            get 
			{
                return _numOfColumns;
            }
            set 
			{
                _numOfColumns = value;
            }
        }

        private Rectangle gamePaddle = new Rectangle(300, 434, 72, 10);

        /// <summary>
        /// A 16 px square placed over gamePaddle: X = 300 + 36 - 8 = 292, Y = 416.
        /// </summary>
        public Rectangle gameBall 
		{
            get 
			{
                return new Rectangle(gamePaddle.X + 36 - 8, 416, 16, 16);
            }
        }

        private double _speed = 40;

        public double Speed 
		{
            get 
			{
                return _speed;
            }
            set 
			{
                _speed = value;
                // Speed is the ball's pixels per tick, set off up and left at 45 degrees. With
                // Speed 40 each velocity is about -28.3 pixels per tick. Any set discards the
                // current direction and paddle spin.
                xVel = -Math.Cos(Math.PI / 4) * Speed;
                yVel = -Math.Sin(Math.PI / 4) * Speed;
            }
        }

        /// <summary>
        /// Horizontal pixels per tick; positive moves right. The paddle's outer zones add or take
        /// away 5 from it.
        /// </summary>
        private double _xVel;

        public double xVel 
		{
            get 
			{
                return _xVel;
            }
            set 
			{
                _xVel = value;
            }
        }

        /// <summary>
        /// Vertical pixels per tick in screen coordinates, so negative moves up. Walls, the paddle
        /// and bricks only change its sign.
        /// </summary>
        private double _yVel;

        public double yVel 
		{
            get 
			{
                return _yVel;
            }
            set 
			{
                _yVel = value;
            }
        }

        /// <summary>
        /// Balls left. When it drops below 1, the next tick sets GameOver.
        /// </summary>
        private int _balls = 3;

        public int Balls 
		{
            get 
			{
                return _balls;
            }
            set 
			{
                _balls = value;
            }
        }

        private int _Score = 0;

        public int Score 
		{
            get 
			{
                return _Score;
            }
            set 
			{
                _Score = value;
            }
        }

        private bool _gameOver = false;

        public bool GameOver 
		{
            get 
			{
                return _gameOver;
            }
            set 
			{
                _gameOver = value;
                // Setting false only stores the flag. Setting true stops the timer, opens the
                // high-score form with the current Score and only then zeroes it, so that order
                // has to stay.
                if (value == true) 
				{
                    timer1.Enabled = false;
                    frmHighScores f = new frmHighScores(Score);
                    // Abort means the score did not qualify and the form has closed itself.
                    if (f.DialogResult != DialogResult.Abort) { f.Show(); }
                    Score = 0;
                }
            }
        }

        System.Windows.Forms.Timer timer1;
        System.Windows.Forms.MainMenu mainMenu1;
        System.Windows.Forms.MenuItem mnuGame;
        System.Windows.Forms.MenuItem mnuNewGame;
        System.Windows.Forms.MenuItem mnuOptions;
        System.Windows.Forms.MenuItem mnuHighScores;
        System.Windows.Forms.MenuItem mnuAbout;
        System.Windows.Forms.MenuItem mnuExit;
        System.Windows.Forms.MenuItem mnuPause;
		/// <summary>
		/// Off-screen frame kept between paints and rebuilt only when the client size changes.
		/// </summary>
		private System.Drawing.Bitmap myBackBuffer = null;
		private System.Drawing.Graphics myBackBufferGraphics = null;
		/// <summary>
		/// Set to the tick count taken at the start of each paint.
		/// </summary>
		private int myLastPaint = System.Environment.TickCount;
        /// <summary>
        /// One brick: its fixed rectangle and whether it is still in play.
        /// </summary>
        public class Brick 
		{
            public bool isVisible;

            public Rectangle brickLocation;

            public Brick(bool visible, Rectangle rec) 
			{
                isVisible = visible;

                brickLocation = rec;
            }
        }

        /// <summary>
        /// InitializeComponent has to run first because NewGame enables timer1, and the
        /// configuration has to load before MyConfig.Speed is read. The last line stops the timer
        /// again, so the game waits until Pause or the Game menu toggles it.
        /// </summary>
        public frmBreakOut()
        {			
            InitializeComponent();			            
            Assembly myAssembly = this.GetType().Assembly;
            Stream explosionsnd = myAssembly.GetManifestResourceStream("BreakOut.explode.wav");
            Stream paddlesnd = myAssembly.GetManifestResourceStream("BreakOut.paddle.wav");
            sndExplosion = new System.Media.SoundPlayer(explosionsnd);
            sndPaddle = new System.Media.SoundPlayer(paddlesnd);
            // Loaded here once: Mono's Play loads on a pool thread, and two plays before that load
            // ends read the same stream at once and throw.
            sndExplosion.Load();
            sndPaddle.Load();
            LoadConfiguration();
            Speed = MyConfig.Speed;
            NewGame();            
            timer1.Enabled = false;
        }

        /// <summary>
        /// GameOver = false has no side effects. brickWidth has to be set before the array, because
        /// BrickColumns divides by it.
        /// </summary>
        private void NewGame() 
		{
            GameOver = false;
            Score = 0;
            Balls = 3;
            PaddleSize = 75;
            NumberOfColumns = 7;
            Speed = MyConfig.Speed;
            myBall.Radius = 10;            
			timer1.Enabled = true;
            // On the 240 x 268 client the ball starts with its top-left at (120, 134).
            myBall.Position.X = ClientSize.Width / 2;
            myBall.Position.Y = ClientSize.Height / 2;
            // 240 / 7 = 34 px bricks.
            brickWidth = ClientSize.Width / NumberOfColumns;
            brickArray = new Brick[brickRows, BrickColumns];
            loadBricks();
        }

        /// <summary>
        /// Lays the bricks edge to edge, left to right, one row after another. With width 34, row 2
        /// column 3 sits at (102, 50).
        /// </summary>
        private void loadBricks() 
		{
            int brickX = 0;
            int brickY = 0;

            for (int r = 0; r < brickRows; r++) 
			{
                brickX = 0;
                for (int i = 0; i < BrickColumns; i++) 
				{
                    brickArray[r, i] = new Brick(true, new Rectangle(brickX, brickY, brickWidth, brickHeight));
                                       
                    brickX += brickWidth;
                }
                brickY = brickY + brickHeight;
            }
        }

        /// <summary>
        /// Left empty so nothing is erased between frames. OnPaint covers the whole client area
        /// itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <summary>
		/// Builds a new buffer only when none exists or the client size no longer matches.
		/// Otherwise the existing one is reused.
		/// </summary>
		private void PrepareBackBuffer()
		{
			if (myBackBuffer == null || myBackBuffer.Width != ClientSize.Width || myBackBuffer.Height != ClientSize.Height)
			{
				DisposeBackBuffer();
				myBackBuffer = new Bitmap(ClientSize.Width, ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
				myBackBufferGraphics = Graphics.FromImage(myBackBuffer);
			}
		}
		
		/// <summary>
		/// Both fields go back to null so that PrepareBackBuffer's null test rebuilds them.
		/// </summary>
		private void DisposeBackBuffer()
		{
			if (myBackBuffer != null)
			{
				myBackBuffer.Dispose();
				myBackBuffer = null;
			}
			if (myBackBufferGraphics != null)
			{
				myBackBufferGraphics.Dispose();
				myBackBufferGraphics = null;
			}
		}

		Bitmap bitmap;

        /// <summary>
        /// Builds the frame in the back buffer: the gradient, then the visible bricks, then either
        /// the paddle and ball or the Game Over text. One DrawImage then puts it on screen. All
        /// pens, brushes and the font are made per paint and disposed at the end.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) 
		{            
			base.OnPaint(e);
			Brush brush;
			Brush myTextBrush;
			Font F = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
			Brush brickBrush = new SolidBrush(Color.Red);
			Brush paddleBrush = new SolidBrush(Color.BurlyWood);
			Pen blackPen = new Pen(Color.Black, 2);
			Pen whitePen = new Pen(Color.White, 2);

			int loopStart = System.Environment.TickCount;
			PrepareBackBuffer();
			myBackBufferGraphics.Clear(System.Drawing.SystemColors.Window);


            myTextBrush = new SolidBrush(Color.Blue);
            brush = new SolidBrush(Color.Blue);

            // The gradient goes into a new bitmap on each paint and is then copied into the back
            // buffer.
            bitmap = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            Graphics device1 = Graphics.FromImage(bitmap);
            
			// beautiful gradient background
			GradientFill.Fill(device1, this.ClientRectangle, Color.WhiteSmoke, Color.Black, GradientFill.FillDirection.TopToBottom);
			myBackBufferGraphics.DrawImage(bitmap, 0, 0);
			device1.Dispose();

            bitmap.Dispose();

            // draw the bricks
            for (int r = 0; r < brickRows; r++) 
			{
                for (int i = 0; i < BrickColumns; i++) 
				{
                    if (brickArray[r, i].isVisible) 
					{
						// red bricks
						myBackBufferGraphics.FillRectangle(
							brickBrush, 
							brickArray[r, i].brickLocation);
						myBackBufferGraphics.DrawRectangle(
							blackPen, 
							brickArray[r, i].brickLocation);
                    }
                }
            }

            // Drawing the game-over text also stops the timer, so the frame stays as it is.
            if (GameOver)
			{
                myBackBufferGraphics.DrawString("Game Over!", F, myTextBrush, 0, ClientSize.Height / 2);
                timer1.Enabled = false;
            } 
			else 
			{
				// burly wood colored electronic paddle
				myBackBufferGraphics.FillRectangle(
					paddleBrush,
					(int)PaddlePosition, ClientSize.Height - 20, (int)PaddleSize, 20);
				// The paddle top is ClientSize.Height - 20, which is 248 on this client, the same
				// line that IntersectsPaddle tests.
				myBackBufferGraphics.DrawRectangle(
					whitePen, 
					(int)PaddlePosition, ClientSize.Height - 20, (int)PaddleSize, 20);
				
				// laser ball
				myBackBufferGraphics.FillEllipse(brush, (int)Math.Round(myBall.Position.X), (int)Math.Round(myBall.Position.Y), 20, 20);
				// The ball is drawn as a 20 px circle with its top-left at Position, matching the
				// Radius of 10 used in the collision tests.
				myBackBufferGraphics.DrawEllipse(
					blackPen, 
					(int)Math.Round(myBall.Position.X), (int)Math.Round(myBall.Position.Y), 20, 20);
            }

			e.Graphics.DrawImage(myBackBuffer, 0, 0);
			F.Dispose();
			brush.Dispose();
			myTextBrush.Dispose();
			brickBrush.Dispose();
			paddleBrush.Dispose();
			blackPen.Dispose();
			whitePen.Dispose();

			
			myLastPaint = loopStart;
		}

        /// <summary>
        /// Each step runs in a fixed order: move, top wall, lost ball, side walls, paddle, then
        /// bricks. At most one brick is hit per tick, and a hit returns before the level check, so
        /// clearing the last brick starts the next level on the following tick.
        /// </summary>
        public void GameTic() 
		{
            if (Balls < 1) 
			{
                // Guarded so that the high-score form is opened only once.
                if (!GameOver) { GameOver = true; }
            } 
			else 
			{
                myBall.Position.X += xVel;
                myBall.Position.Y += yVel;
                
                // top border
                if (myBall.Position.Y < 0) 
				{
                    myBall.Position.Y = 0;
                    yVel *= (-1);
                }
                
				// border failure
                if (myBall.Position.Y - myBall.Radius > ClientSize.Height) 
				{
                    // The ball comes back centered over the paddle.
                    myBall.Position.X = PaddlePosition + PaddleSize / 2 - myBall.Radius;
                    myBall.Position.Y = ClientSize.Height / 2;
                    Balls = Balls - 1;
                }

                // left border
                if (myBall.Position.X <= 0) 
				{
                    myBall.Position.X = 0;
                    xVel *= (-1);
                }

                // right border
                if (myBall.Position.X + 20 >= ClientSize.Width) 
				{
                    myBall.Position.X = (ClientSize.Width - myBall.Radius*2);
                    xVel *= (-1);
                }
				 
                // paddle
                if (IntersectsPaddle(myBall))
                {
                    // 268 - 35 - 10 = 223 puts the ball's bottom at 243, above the paddle top at
                    // 248, so the next tick does not hit the paddle again.
                    myBall.Position.Y = ClientSize.Height - 35 - myBall.Radius;
                    yVel *= (-1);

                    // play sound
                    if (MyConfig.PlaySound) 
					{
                        sndPaddle.Play();
                    }
				}

                // bricks
                for (int r = 0; r < brickRows; r++) 
				{
                    for (int i = 0; i < BrickColumns; i++) 
					{
                        if (brickArray[r, i].isVisible) 
						{
							if (IntersectsWithBricks(brickArray[r, i])) 
							{
                                return;
							}
                        }
                    }
                }

                // destroyed bricks
                if (AllBlocksDestroyed()) 
				{
                    // Through the Speed setter this also resets both velocities. For example, 40.5
                    // gives -cos(45°) × 40.5 ≈ -28.6 on each axis.
                    Speed += 0.5;
                    // The Speed line above already reset the direction. Subtracting here reads
                    // through the getter's floor, so PaddleSize ends up at a stored 0 that reads
                    // as 10.
                    PaddleSize -= 10;
                    NumberOfColumns = NumberOfColumns + 2;
                    brickWidth = ClientSize.Width / NumberOfColumns;
                    brickArray = new Brick[brickRows, BrickColumns];
                    myBall.Position.X = ClientSize.Width / 2;
                    myBall.Position.Y = ClientSize.Height / 2;
                    loadBricks();
                }
            }
        }

        /// <summary>
        /// Scans row by row and stops at the first visible brick. It is true only when none is
        /// left.
        /// </summary>
        private bool AllBlocksDestroyed() 
		{
            for (int r = 0; r < brickRows; r++) 
			{
                for (int i = 0; i < BrickColumns; i++) 
				{
                    if (brickArray[r, i].isVisible) 
					{
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// On a hit, only yVel flips while xVel stays the same. Each brick is worth 10 points, and
        /// the title bar shows the new score.
        /// </summary>
        private bool IntersectsWithBricks(Brick brick) 
		{
            if (DoesBallCollideWithThisBrick(brick)) 
			{
                brick.isVisible = false;
                Score += 10;                
                yVel *= -1;                				
				this.Text = string.Format("Score: {0}", Score);
                
                if (MyConfig.PlaySound) 
				{
                    sndExplosion.Play();
                }
                
				if (MyConfig.Vibrate) 
				{
                    vibrateMe();
                }
                return true;
            }
            return false;
        }
		
		private bool DoesBallCollideWithThisBrick(Brick brick) 
		{
			// The ball is treated as a 20 px square at Position. The second clause counts any brick
			// that overlaps the ball's 20 px height.
			if ((brick.brickLocation.Y <= myBall.Position.Y && myBall.Position.Y <= brick.brickLocation.Y + brick.brickLocation.Height) 
				|| (brick.brickLocation.Y + brick.brickLocation.Height >= myBall.Position.Y && brick.brickLocation.Y <= myBall.Position.Y + 20)) 
			{
				// The horizontal test works the same way: the ball's left edge or its right edge
				// (X + 20) falls within the brick. For a brick spanning 34 to 68, a ball at X = 20
				// has its right edge at 40, so it counts as a hit.
				if ((brick.brickLocation.X <= myBall.Position.X && myBall.Position.X <= brick.brickLocation.X + brick.brickLocation.Width) 
					|| (brick.brickLocation.X <= myBall.Position.X + 20 && brick.brickLocation.X + brick.brickLocation.Width >= myBall.Position.X + 20)) 
				{
					return true;
				}
			}
            return false;
        }

        /// <summary>
        /// Hits when the ball's bottom reaches the paddle top and the two overlap horizontally.
        /// Hitting an outer 15 % zone adds spin. With the paddle at 100 and size 75 (zones 11.25
        /// px), X - 10 &lt;= 111.25 adds -5 to xVel, and X &gt;= 163.75 adds +5.
        /// </summary>
        private bool IntersectsPaddle(Ball myBall) 
		{
            if (myBall.Position.Y + myBall.Radius*2 >= ClientSize.Height - 20) 
			{                
                if ((myBall.Position.X + (myBall.Radius*2) >= PaddlePosition && myBall.Position.X <= PaddlePosition + PaddleSize)) 
				{
                    if (myBall.Position.X - myBall.Radius <= PaddlePosition + GetPaddlePercentage()) 
					{                        
                        xVel -= 5;
                    } 
					else if (myBall.Position.X >= PaddlePosition + PaddleSize - GetPaddlePercentage()) 
					{                        
                        xVel += 5;
                    }
                    return true;
                }
            }
            return false;
        }
		
		private double GetPaddlePercentage() 
		{
			// For example, 0.15 × 75 = 11.25 px, shrinking as the paddle shrinks.
			return 0.15 * PaddleSize;
        }

		
		
		/// <summary>
		/// Sets up the 40 ms timer, the Game and About menus, the 240 x 268 client size and the
		/// mouse handler. The constructor switches the timer off again later.
		/// </summary>
		private void InitializeComponent() 
		{
            this.timer1 = new System.Windows.Forms.Timer();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuGame = new System.Windows.Forms.MenuItem();
            this.mnuNewGame = new System.Windows.Forms.MenuItem();
            this.mnuPause = new System.Windows.Forms.MenuItem();
            this.mnuOptions = new System.Windows.Forms.MenuItem();
            this.mnuHighScores = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();

			// timer1
            this.timer1.Enabled = true;
            this.timer1.Interval = 40;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            // mainMenu1
            this.mainMenu1.MenuItems.Add(this.mnuGame);
            this.mainMenu1.MenuItems.Add(this.mnuAbout);
            
			// mnuGame
            this.mnuGame.MenuItems.Add(this.mnuNewGame);
            this.mnuGame.MenuItems.Add(this.mnuPause);
            this.mnuGame.MenuItems.Add(this.mnuOptions);            
            this.mnuGame.MenuItems.Add(this.mnuHighScores);
            this.mnuGame.MenuItems.Add(this.mnuExit);
            this.mnuGame.Text = "Game";
            this.mnuGame.Click += new System.EventHandler(this.mnuGame_Click);

			// mnuNewGame
            this.mnuNewGame.Text = "New Game";
            this.mnuNewGame.Click += new System.EventHandler(this.mnuNewGame_Click);

			// mnuPause
            this.mnuPause.Text = "Pause / Resume";
            this.mnuPause.Click += new System.EventHandler(this.mnuPause_Click);

			// mnuOptions
            this.mnuOptions.Text = "Options";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);

            // mnuHighScores
            this.mnuHighScores.Text = "High Scores";
            this.mnuHighScores.Click += new System.EventHandler(this.mnuHighScores_Click);

			// mnuExit
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);

            // mnuAbout
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);

			
			// frmBreakOut
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;            
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Menu = this.mainMenu1;
            this.Name = "frmBreakOut";
            this.Text = "Break My Bricks";
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmBreakOut_MouseMove);            
            this.ResumeLayout(false);
        }

        private void frmBreakOut_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
		{            
            // Centres the paddle on the cursor. At e.X = 120 with size 75, the left edge is 82.5.
            PaddlePosition = (e.X - PaddleSize / 2);
        }

        private void timer1_Tick(object sender, System.EventArgs e) {
            GameTic();
            // Invalidate after the step, so the paint shows the state that was just computed.
            Invalidate();
        }       

        private void mnuNewGame_Click(object sender, System.EventArgs e) {
            NewGame();
        }

        /// <summary>
        /// Pauses the game. It resumes only if the dialog returns Yes, and otherwise stays paused
        /// until toggled.
        /// </summary>
        private void mnuOptions_Click(object sender, System.EventArgs e) {
            timer1.Enabled = false;
            frmOptions myOptions = new frmOptions();
            myOptions.Changed += new frmOptions.CallBack(Options_Changed);
            if (myOptions.ShowDialog() == DialogResult.Yes){
                timer1.Enabled = true;
            }               
        }

        private void Options_Changed(Configuration myConfig)
        {
            MyConfig.Speed = myConfig.Speed;
            MyConfig.PlaySound = myConfig.PlaySound;
            MyConfig.VibrateTime = myConfig.VibrateTime;
            MyConfig.Vibrate = myConfig.Vibrate;
            // Going through the Speed setter also restarts the ball moving up and to the left,
            // even in the middle of a game.
            Speed = myConfig.Speed;
        }

        private void mnuHighScores_Click(object sender, System.EventArgs e) {
            // The high-score form opens without waiting, so the game stays paused until Pause or
            // the Game menu toggles it.
            timer1.Enabled = false;                       
            frmHighScores ss = new frmHighScores();
            ss.Show();
        }

        private void mnuAbout_Click(object sender, System.EventArgs e) {
            timer1.Enabled = false;
            frmAbout f = new frmAbout();
            f.Show();
        }

        private void mnuExit_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void mnuPause_Click(object sender, System.EventArgs e) {
            timer1.Enabled = !timer1.Enabled;
        }

        private void mnuGame_Click(object sender, System.EventArgs e) {
            // Clicking the top-level Game menu also toggles the timer, just as Pause does.
            timer1.Enabled = !timer1.Enabled;
        }
    }
}
