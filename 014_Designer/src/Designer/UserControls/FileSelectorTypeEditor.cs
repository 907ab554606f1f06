/*
 * Serves as a property-grid editor that opens a modal, multi-select open-file dialog and returns
 * the chosen paths as a string array. Without a context or instance it falls back to the base edit
 * style. Without a provider it returns the value unchanged.
 */
namespace Designer.UserControls
{
  using System;
  using System.ComponentModel;
  using System.Drawing.Design;
  using System.Windows.Forms;
  using System.Windows.Forms.Design;
  using Designer;
  using Designer.XmlUtils;
  using LibCommon;


  public class FileSelectorTypeEditor : UITypeEditor
  {
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      if ((context == null) || (context.Instance == null))
      {
        return base.GetEditStyle(context);
      }

      return UITypeEditorEditStyle.Modal;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      if ((context == null) || (context.Instance == null) || (provider == null))
      {
        return value;
      }

      IWindowsFormsEditorService theEditorService =
           (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

      var fileDlg = new OpenFileDialog { Filter = @"All Files (*.*)|*.*", CheckFileExists=true, Multiselect=true};

      // The value is cast to string[], so the edited property must hold a string array or null. If
      // the dialog is cancelled, this original value is returned.
      var fileNames=(string[])value;
      
      try
      {
        if (fileDlg.ShowDialog() == DialogResult.OK)
        {
          fileNames = fileDlg.FileNames;
        }
      }
      finally
      {
        // Disposing in the finally block releases the dialog even when ShowDialog throws.
        fileDlg.Dispose();
      }

      return fileNames;
    }
  }
}
