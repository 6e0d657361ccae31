/*
 * Builds a list of eleven project header property readers, one instance of each reader type, which
 * callers get by enumerating the list.
 */
using System.Collections.Generic;

namespace mpxj {
         /// <summary>
         /// The header readers in the order they are added; the list is filled once when it is
         /// built.
         /// </summary>
         internal class ProjectHeaderPropertyReaderList : List<ProjectHeaderPropertyReader> {
              /// <summary>
              /// Each new list creates its own fresh reader objects, so two lists never share
              /// reader instances.
              /// </summary>
              public ProjectHeaderPropertyReaderList() {
                   // The sequence of these Add calls sets the order of enumeration, so inserting,
                   // removing or moving a line changes which readers appear and in what order.
                   Add(new BaselineDurationProjectHeaderPropertyReader());
                   Add(new DurationProjectHeaderPropertyReader());
                   Add(new FileNameProjectHeaderPropertyReader());
                   Add(new FinishDateProjectHeaderPropertyReader());
                   Add(new HoursPerDayProjectHeaderPropertyReader());
                   Add(new LastModificationDateProjectHeaderPropertyReader());
                   Add(new NewTasksAreManualProjectHeaderPropertyReader());
                   Add(new StartDateProjectHeaderPropertyReader());
                   Add(new StatusDateProjectHeaderPropertyReader());
                   Add(new SummaryResourceProjectHeaderPropertyReader());
                   Add(new SummaryTaskProjectHeaderPropertyReader());
              }
         }
    }
