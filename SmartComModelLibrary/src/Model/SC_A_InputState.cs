/*
 * Wraps one analog input's readings from a SmartCom state structure. The constructor copies the
 * calibrated and absolute values through the setters, and each setter raises a change notification
 * only when the value differs.
 */
using System;
using CNMVVMLibrary;

namespace SmartComModelLibrary.Model
{
   public class SC_A_InputState : ModelBase
   {
      private UInt16 _InputNumber;
      private UInt16 _Calibrated;
      private UInt16 _Absolute;

      public SC_A_InputState(UInt16 inputNumber, SmartCom.sc_a_input_state inputState)
      {
         // The setters run here too, but the fields start at zero, so a zero reading raises no
         // notification.
         InputNumber = inputNumber;
         Calibrated = inputState.a_in_state_calibrated;
         Absolute = inputState.a_in_state_absolute;
      }

      public UInt16 InputNumber
      {
         get
         {
            return _InputNumber;
         }

         set
         {
            // Skipping equal values avoids needless UI refreshes when the same reading is assigned
            // again.
            if (_InputNumber != value)
            {
               _InputNumber = value;
               RaisePropertyChanged(() => InputNumber);
            }
         }
      }

      public UInt16 Calibrated
      {
         get
         {
            return _Calibrated;
         }

         set
         {
            if (_Calibrated != value)
            {
               _Calibrated = value;
               RaisePropertyChanged(() => Calibrated);
            }
         }
      }

      public UInt16 Absolute
      {
         get
         {
            return _Absolute;
         }

         set
         {
            if (_Absolute != value)
            {
               _Absolute = value;
               RaisePropertyChanged(() => Absolute);
            }
         }
      }
   }
}
