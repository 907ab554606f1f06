using System;

namespace Designer.EventDriven.UserControls
{
   public class InfoEvent
   {
      /// <summary>
      /// Shared by all instances and by InfoEventControl. Starting at 399 makes the first
      /// GetIdentifier call return 400.
      /// </summary>
      private static int m_identifier = 399;
      public string DynaName { get; set; }
      public string DefaultVisibility { get; set; }
      public static void SetLastIdentifier(int ident)
      {
         m_identifier = ident;
      }
      public static int GetLastIdentifier()
      {
         return m_identifier;
      }
      public int CurrentIdentifier { get; set; }
      public static int GetIdentifier()
      {
         // Increments before returning. Once past 1000 it wraps to 399, so later calls yield 399,
         // 400, ... and identifiers can repeat.
         m_identifier++;
         // reset in case to many event controls
         if (m_identifier > 1000)
         {
            m_identifier = 399;
         }
         return m_identifier;
      }
      public InfoEvent()
         : this("Unknown", "OFF", GetIdentifier())
      {
      }
      public InfoEvent(string name)
         : this(name, "OFF", GetIdentifier())
      {
      }
      public InfoEvent(string name, string defVis, int identifier)
      {
         DynaName = name;
         DefaultVisibility = defVis;
         CurrentIdentifier = identifier;
      }
      /// <summary>
      /// do a deep clone
      /// </summary>
      public InfoEvent Clone()
      {
         // Goes through the parameterless constructor, so it also advances the shared counter even
         // though CurrentIdentifier is then overwritten.
         return (new InfoEvent()
         {
            DynaName = DynaName,
            DefaultVisibility = DefaultVisibility,
            CurrentIdentifier = CurrentIdentifier
         });
      }
      /// <summary>
      /// No duplicate command identifyer should be contained in the design,
      /// therefore a simple check has to be done
      /// </summary>
      /// <returns>"" or an error message is returned</returns>
      public String VerifyConotrol()
      {
         String ret = "";

         if (string.IsNullOrEmpty(DynaName))
         {
            ret += "Event Name cannot be empty.";
         }

         return ret;
      }
   }
}
