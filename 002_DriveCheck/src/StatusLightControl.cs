/*
 * Shows a traffic-light image for a StatusLevel, chosen from three images in an ImageList loaded
 * from resources; a new control starts at red. SetStatusByName maps string-table names to levels.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class StatusLightControl : XtraUserControl
{
  private StatusLevel status;
  private IContainer components;
  private PictureBox lightPictureBox;
  private ImageList lightImageList;

  public StatusLightControl()
  {
    InitializeComponent();
    SetStatus( StatusLevel.red );
  }

  public StatusLevel GetStatus()
  {
    return status;
  }

  public void SetStatus( StatusLevel level )
  {
    status = level;
    // ImageList index for each level: red 2, yellow 0, green 1. A value outside these three
    // changes status but keeps the previous image.
    switch( status )
    {
      case StatusLevel.red:
        lightPictureBox.Image = lightImageList.Images[2];
        break;
      case StatusLevel.yellow:
        lightPictureBox.Image = lightImageList.Images[0];
        break;
      case StatusLevel.green:
        lightPictureBox.Image = lightImageList.Images[1];
        break;
    }
  }

  public Image GetImage()
  {
    return lightPictureBox.Image;
  }

  /// <summary>
  /// A null or empty name leaves both the status and the image unchanged.
  /// </summary>
  public void SetStatusByName( string name )
  {
    if( string.IsNullOrEmpty( name ) )
      return;

    if( name == StringTable.GetString( -14527916 ) )
      SetStatus( StatusLevel.yellow );
    else if( name == StringTable.GetString( -14527624 ) )
      SetStatus( StatusLevel.red );
    else if( name == StringTable.GetString( -14521209 ) )
      SetStatus( StatusLevel.green );
    else
      status = StatusLevel.red;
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
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( StatusLightControl ) );
    this.lightPictureBox = new System.Windows.Forms.PictureBox();
    this.lightImageList = new System.Windows.Forms.ImageList( this.components );
    ((System.ComponentModel.ISupportInitialize)(this.lightPictureBox)).BeginInit();
    this.SuspendLayout();
    // 
    // lightPictureBox
    // 
    this.lightPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
    this.lightPictureBox.Image = Images.StatusLight;
    this.lightPictureBox.Location = new System.Drawing.Point( 0, 0 );
    this.lightPictureBox.Name = StringTable.GetString( -14520283 );
    this.lightPictureBox.Size = new System.Drawing.Size( 71, 41 );
    this.lightPictureBox.TabIndex = 0;
    this.lightPictureBox.TabStop = false;
    // 
    // lightImageList
    // 
    this.lightImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( StringTable.GetString( -14527297 ) )));
    this.lightImageList.TransparentColor = System.Drawing.Color.Transparent;
    this.lightImageList.Images.SetKeyName( 0, StringTable.GetString( -14527330 ) );
    this.lightImageList.Images.SetKeyName( 1, StringTable.GetString( -14525586 ) );
    this.lightImageList.Images.SetKeyName( 2, StringTable.GetString( -14525570 ) );
    // 
    // StatusLightControl
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add( this.lightPictureBox );
    this.Name = StringTable.GetString( -14525617 );
    this.Size = new System.Drawing.Size( 71, 41 );
    ((System.ComponentModel.ISupportInitialize)(this.lightPictureBox)).EndInit();
    this.ResumeLayout( false );
  }
}
