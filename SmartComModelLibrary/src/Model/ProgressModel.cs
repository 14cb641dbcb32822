/*
 * Holds progress text for binding, and the window assigns ExecuteClose so that Close can ask it to
 * shut.
 */
using System;
using CNMVVMLibrary;

namespace SmartComModelLibrary.Model
{
   public class ProgressModel : ModelBase
   {
      [CNPostSharp.Notification.Notify]
      public string Message
      {
         get;
         set;
      }

      [CNPostSharp.Notification.Notify]
      public string Caption
      {
         get;
         set;
      }

      public Action ExecuteClose
      {
         private get; set;
      }

      public void Close()
      {
         // Does nothing until a close action is assigned.
         if (ExecuteClose != null)
            ExecuteClose();
      }
   }
}
