/*
 * Defines event-argument classes for progress bar setup and updates, status label text, an upgrade
 * status value and a message box request. Each class copies its constructor arguments into private
 * fields and exposes them only through getter methods. No class has setters, so the values are
 * fixed once the object is built.
 */
using System;

namespace VCDatabaseUpgrade {
   /// <summary>
   /// Carries a progress bar's range and starting value. The values are stored as given with no
   /// range check, so min 0, max 100, init 150 reaches the handler unchanged.
   /// </summary>
   public class PrepareProgressBarEventArgs : EventArgs {
      private int progressBarMinValue;
      private int progressBarMaxValue;
      private int progressBarInitValue;

      public PrepareProgressBarEventArgs(int minValue, int maxValue, int initValue)
      {
         progressBarMinValue  = minValue;
         progressBarMaxValue  = maxValue;
         progressBarInitValue = initValue;
      }

      public int GetProgressBarMinValue()
      {
         return progressBarMinValue;
      }

      public int GetProgressBarMaxValue()
      {
         return progressBarMaxValue;
      }

      public int GetProgressBarInitValue()
      {
         return progressBarInitValue;
      }
   }

   /// <summary>
   /// Carries only a position, which is read against the range sent by PrepareProgressBarEventArgs.
   /// </summary>
   public class UpdateProgressBarEventArgs : EventArgs {
      private int progressBarCurrentValue;

      public UpdateProgressBarEventArgs(int currentValue)
      {
         progressBarCurrentValue = currentValue;
      }

      public int GetProgressBarCurrentValue()
      {
         return progressBarCurrentValue;
      }

   }

   public class UpdateStatusLabelEventArgs : EventArgs {
      private string labelText;

      /// <summary>
      /// The text is stored as given, and null is not rejected.
      /// </summary>
      public UpdateStatusLabelEventArgs(string text)
      {
         labelText = text;
      }

      public string GetLabelText()
      {
         return labelText;
      }

   }

   public class UpdateStatusEventArgs : EventArgs {
      private UpgradeStatus status;

      public UpdateStatusEventArgs(UpgradeStatus sts)
      {
         status  = sts;
      }

      public UpgradeStatus GetStatus()
      {
         return status;
      }

   }

   /// <summary>
   /// Holds the four values that MessageBox.Show takes, using the Windows Forms enum types, so a
   /// handler can pass them straight through.
   /// </summary>
   public class ShowMessageEventArgs : EventArgs {
      private string message;
      private string caption;
      private System.Windows.Forms.MessageBoxButtons button;
      private System.Windows.Forms.MessageBoxIcon    icon;

      public ShowMessageEventArgs(string msg, 
                                  string capt, 
                                  System.Windows.Forms.MessageBoxButtons butn, 
                                  System.Windows.Forms.MessageBoxIcon icn)
      {
         message  = msg;
         caption = capt;
         button = butn;
         icon = icn;
      }

      public string GetMessage()
      {
         return message;
      }

      public string GetCaption()
      {
         return caption;
      }

      public System.Windows.Forms.MessageBoxButtons GetButton()
      {
         return button;
      }
      
      public System.Windows.Forms.MessageBoxIcon GetIcon()
      {
         return icon;
      }
   }
}
