/*
 * Edits an event's name and its ON/OFF enabled state, and carries an integer Identifier that is
 * not shown on screen. Whenever the user changes the name text or the visibility selection after
 * construction, it raises OnChange, and the owning panel reads EventName, DefaultVisibility and
 * Identifier from it. During construction handleEvents stays false, so the initial values set
 * there do not raise OnChange. The parameterless constructor takes the next value from InfoEvent's
 * shared counter. That counter goes up by one per call and wraps back to 399 once it would pass
 * 1000.
 */
using System;
using System.Windows.Forms;
using LibCommon;

namespace Designer.EventDriven.UserControls
{
   public partial class InfoEventControl : UserControl
   {
      public delegate void OnChangeEventHandler(object source, EventArgs e);
      public event OnChangeEventHandler OnChange;

      public string EventName
      {
         get { return textBoxEventName.Text; }
         set { textBoxEventName.Text = value; }
      }
      public string DefaultVisibility
      {
         get { return comboBoxVisibility.Text; }
         set { comboBoxVisibility.Text = value; }
      }
      /// <summary>
      /// Not bound to any widget. It is only stored and passed to Interop.AddEventName.
      /// </summary>
      public int Identifier { get; set; }
      private bool handleEvents = false;

      /// <summary>
      /// Each call advances InfoEvent's static counter, even when the owner later overwrites
      /// Identifier.
      /// </summary>
      public InfoEventControl()
      {
         // create a unique identifier
         Identifier = InfoEvent.GetIdentifier();

         string name = "Unknown";
         string visible = "OFF";

         // This call is required by the Windows Form Designer.
         InitializeComponent();

         textBoxEventName.Text = name;
         if (!string.IsNullOrEmpty(visible) && visible == "ON")
         {
            comboBoxVisibility.Text = "ON";
         }
         else
         {
            comboBoxVisibility.Text = "OFF";
         }
         handleEvents = true;
      }

      public InfoEventControl(String name, String Visible, int identifier)
      {
         Identifier = identifier;
         // This call is required by the Windows Form Designer.
         InitializeComponent();

         // An empty or null name is shown as "Unknown".
         if (!string.IsNullOrEmpty(name))
         {
            textBoxEventName.Text = name;
         }
         else
         {
            textBoxEventName.Text = "Unknown";
         }
         // Any value other than "ON", including null, selects "OFF".
         if (!string.IsNullOrEmpty(Visible) && Visible == "ON")
         {
            comboBoxVisibility.Text = "ON";
         }
         else
         {
            comboBoxVisibility.Text = "OFF";
         }
         handleEvents = true;
      }

      private void textBoxDynamicName_TextChanged(object sender, EventArgs e)
      {
         if (handleEvents)
         {
            EventName = textBoxEventName.Text;
            // pass the information
            if (OnChange != null)
            {
               // Raised on every keystroke, so listeners see partial names as they are typed.
               OnChange.Invoke(this, new EventArgs());
            }
         }
      }

      private void comboBoxVisibility_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (handleEvents)
         {
            DefaultVisibility = comboBoxVisibility.Text;
            // pass the information
            if (OnChange != null)
            {
               OnChange.Invoke(this, new EventArgs());
            }
         }
      }
      /// <summary>
      /// No duplicate command identifyer should be contained in the design,
      /// therefore a simple check has to be done
      /// </summary>
      /// <returns>"" or an error message is returned</returns>
      public String VerifyConotrol()
      {
         // An empty return means the event is valid; otherwise the messages are joined in order.
         String ret = "";

         if (string.IsNullOrEmpty(EventName))
         {
            ret += "Event Name cannot be empty.";
         }

         // The result from AddEventName is appended after the empty-name message, so both problems
         // can be reported together.
         ret += Interop.AddEventName(EventName, Identifier);
         return ret;
      }
   }
}
