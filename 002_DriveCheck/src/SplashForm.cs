/*
 * Shows a borderless, topmost splash window that fades by stepping Opacity by 0.05 on a 20 ms
 * timer. ShowSplash starts a background thread for the window. SetMessage and BeginClose wait on
 * the created event until the handle exists, then post their work with BeginInvoke. Closing sets a
 * flag that turns the same timer into a fade-out that ends in Close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AbFlexTrans;

/// <summary>
/// The splash runs its own message loop on a background thread, while static members are called
/// from other threads and marshal onto it.
/// </summary>
public sealed class SplashForm : Form
{
  private static SplashForm instance;
  private static Thread splashThread;
  /// <summary>
  /// Signalled once the splash handle exists and never reset, so later waits return at once.
  /// </summary>
  private static readonly ManualResetEvent created = new ManualResetEvent( false );
  /// <summary>
  /// Set once by BeginClose; FadeTimerTick reads it to pick the fade direction.
  /// </summary>
  private bool closing;
  private LanguageInfo language;
  private IContainer components;
  private Label messageLabel;
  private System.Windows.Forms.Timer fadeTimer;
  private PictureBox logoPictureBox;

  public SplashForm( LanguageInfo languageInfo )
  {
    InitializeComponent();
    language = languageInfo;
    messageLabel.Text = language.GetEntry( StringTable.GetString( -14527961 ) );
    // Starts the fade-in at once, from the 0 opacity set in InitializeComponent.
    fadeTimer.Enabled = true;
  }

  public static SplashForm GetInstance()
  {
    return instance;
  }

  private static void RunSplash( object state )
  {
    instance = new SplashForm( (LanguageInfo)state );
    // Signalled from HandleCreated, so waiting callers post with BeginInvoke only after the window
    // has a handle.
    instance.HandleCreated += delegate { created.Set(); };
    Application.Run( instance );
  }

  /// <summary>
  /// Re-enables the timer to fade out, on the splash's thread once it has made its window. Calls
  /// after the first are ignored.
  /// </summary>
  public static void BeginClose()
  {
    if( splashThread != null )
      created.WaitOne();

    if( instance == null || !instance.IsHandleCreated )
      return;

    if( instance.closing )
      return;

    instance.closing = true;
    instance.BeginInvoke( new MethodInvoker( instance.fadeTimer.Start ) );
  }

  /// <summary>
  /// Ignored while an instance exists.
  /// </summary>
  public static void ShowSplash( LanguageInfo languageInfo )
  {
    if( instance != null )
      return;

    splashThread = new Thread( new ParameterizedThreadStart( RunSplash ) );
    splashThread.IsBackground = true;
    splashThread.Start( languageInfo );
  }

  public static void SetMessage( string message )
  {
    if( splashThread != null )
      created.WaitOne();

    if( instance == null || !instance.IsHandleCreated )
      return;

    instance.BeginInvoke( new MethodInvoker( delegate { instance.messageLabel.Text = message; } ) );
  }

  /// <summary>
  /// While fading in, the timer stops once opacity reaches 0.95. While closing, the form closes
  /// once opacity is 0.05 or less, which ends the splash thread's message loop. Each tick moves
  /// 0.05, so a full fade takes about 20 ticks, roughly 400 ms.
  /// </summary>
  private void FadeTimerTick( object sender, EventArgs e )
  {
    if( Opacity >= 0.95 && !closing )
      fadeTimer.Enabled = false;

    if( closing && Opacity <= 0.05 )
      Close();

    if( !closing )
      Opacity += 0.05;
    else
      Opacity -= 0.05;

    // Calling Activate on every tick keeps the splash in front while it fades.
    Activate();
  }

  protected override void Dispose( bool disposing )
  {
    if( disposing && components != null )
      components.Dispose();

    base.Dispose( disposing );
  }

  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    this.messageLabel = new System.Windows.Forms.Label();
    this.fadeTimer = new System.Windows.Forms.Timer( this.components );
    this.logoPictureBox = new System.Windows.Forms.PictureBox();
    ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
    this.SuspendLayout();
    // 
    // messageLabel
    // 
    this.messageLabel.AutoSize = true;
    this.messageLabel.Font = new System.Drawing.Font( StringTable.GetString( -14527989 ), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
    this.messageLabel.Location = new System.Drawing.Point( 26, 139 );
    this.messageLabel.Name = StringTable.GetString( -14527776 );
    this.messageLabel.Size = new System.Drawing.Size( 69, 15 );
    this.messageLabel.TabIndex = 0;
    this.messageLabel.Text = StringTable.GetString( -14527760 );
    // 
    // fadeTimer
    // 
    this.fadeTimer.Interval = 20;
    this.fadeTimer.Tick += new System.EventHandler( this.FadeTimerTick );
    // 
    // logoPictureBox
    // 
    this.logoPictureBox.BackColor = System.Drawing.Color.White;
    this.logoPictureBox.Image = Images.SplashImage;
    this.logoPictureBox.Location = new System.Drawing.Point( 0, 0 );
    this.logoPictureBox.Name = StringTable.GetString( -14527802 );
    this.logoPictureBox.Size = new System.Drawing.Size( 427, 186 );
    this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
    this.logoPictureBox.TabIndex = 1;
    this.logoPictureBox.TabStop = false;
    // 
    // SplashForm
    // 
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
    this.BackColor = System.Drawing.Color.White;
    this.ClientSize = new System.Drawing.Size( 427, 186 );
    this.Controls.Add( this.messageLabel );
    this.Controls.Add( this.logoPictureBox );
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
    this.Name = StringTable.GetString( -14527783 );
    this.Opacity = 0D;
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = StringTable.GetString( -14527783 );
    this.TopMost = true;
    ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
    this.ResumeLayout( false );
    this.PerformLayout();
  }
}
