using System.Windows;
using SPA.Reports.ViewModel;

namespace SPA.Reports.ViewModel {
   /// <summary>
   /// Steps of a training walk-through, listed in this order: criteria mapping first, then EV
   /// fields, then the EV period.
   /// </summary>
   public enum TrainingStep {
      MappedFields,  // all fields and buttons for criteria configuration
      EVFields,  // all EV configuration fields and buttons
      Period  // EV period configuration
   }

}
