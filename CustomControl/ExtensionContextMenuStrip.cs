using System.Windows.Forms;
using System.ComponentModel;
namespace CustomControl
{
  /// <summary>
  /// 右クリックされたControlを保持するContextMenuStrip
  /// </summary>
  public class ExtensionContextMenuStrip : ContextMenuStrip
  {
    private Control m_rightClickControl;

    public ExtensionContextMenuStrip( IContainer container )
      : base( container )
    {
    }

    [ Browsable( false ) ]
    public Control RightClickControl
    {
      get { return m_rightClickControl; }
    }

    public TControl GetRightClickControl< TControl >()
      where TControl : Control
    {
      return m_rightClickControl as TControl;
    }

    protected override void OnOpening( CancelEventArgs e )
    {
      m_rightClickControl = SourceControl;
      base.OnOpening( e );
    }
  }
}
