using mpxj;

namespace mpxj {

  public class Reader {
    private FileReader _FileReader;
    private ProjectHeaderReader _HeaderReader;
    private TaskReader _TaskReader;
    private ResourceReader _ResourceReader;
    private ResourcePoolReader _ResourcePoolReader;
    private AssignmentReader _AssignmentReader;
    private CalendarReader _CalendarReader;
    private PredecessorMapper _PredecessorMapper;
    private ExternalPredecessorMapper _ExternalPredecessorMapper;
    private FilterReader _FilterReader;
    private GlobalMPTFilterReader _GlobalMPTFilterReader;
    private OvertimeCalculator _OvertimeCalculator;
    // internal FinderBag per Reader instance rather than singleton
    private sal.FinderBag _FinderBag;
    private UniqueIDOffsetModel _UniqueIDOffsetModel;

    public Reader() {
      _FileReader = new FileReader();
      _HeaderReader = new ProjectHeaderReader();
      _TaskReader = new TaskReader();
      _ResourceReader = new ResourceReader();
      _ResourcePoolReader = new ResourcePoolReader();
      _AssignmentReader = new AssignmentReader();
      _CalendarReader = new CalendarReader();
      _PredecessorMapper = new PredecessorMapper();
      _ExternalPredecessorMapper = new ExternalPredecessorMapper();
      _FilterReader = new FilterReader();
      _GlobalMPTFilterReader = new GlobalMPTFilterReader();
      _OvertimeCalculator = new OvertimeCalculator();
      _UniqueIDOffsetModel = new UniqueIDOffsetModel();
    }

    /// <summary>Manage an extraction from a MS Project file.</summary>
    internal sal.Project Read(string aFileName, UniqueIDOffsetModel aUniqueIDOffsetModel, sal.TaskOutlineLevel aOutlineLevel, AllTaskDictionary aAllTaskDictionary, ExternalPredecessorList aExternalPredecessorList, LocationResourcePoolDictionary aResourcePoolDictionary)
    {
      sal.Project project = new sal.Project();
      // A new finder bag is made for each read, so lookups never see tasks or resources from an
      // earlier file read by this same instance.
      _FinderBag = new sal.FinderBag(project);

      project.ConnectorType = new sal.ProjectConnectorType(new MPXJConnectorType());
      // The type map is looked up from the connector type, so the connector type must be set
      // before it.
      sal.TypeMap typeMap = sal.ConnectorRegistry.GetTypeMap(project.ConnectorType.Value);
      project.TypeMap = new sal.ProjectTypeMap(typeMap);

      // Get the file to read.
      net.sf.mpxj.ProjectFile mpxjProject = _FileReader.Read(aFileName);

      // Process and add header.
      project.Header = _HeaderReader.Read(aFileName, mpxjProject, project, _FinderBag);

      // Process and add all calendars.
      project.Calendars = _CalendarReader.Read(mpxjProject, project);
      foreach (sal.Calendar calendar in project.Calendars)
        _FinderBag.CalendarFinder.Add(calendar);

      // Process and Add all tasks.
      project.Tasks = _TaskReader.Read(mpxjProject, project, _FinderBag, aUniqueIDOffsetModel, aOutlineLevel, aAllTaskDictionary, aExternalPredecessorList, aResourcePoolDictionary, project);

      // Process and add all resources
      project.Resources = _ResourceReader.Read(mpxjProject, project, _FinderBag, false);
      
      // Process and add the resource pool for this project
      project.ResourcePool = _ResourcePoolReader.Read(mpxjProject, project, _FinderBag, aResourcePoolDictionary);

      // Process and add all assignments
      project.Assignments = _AssignmentReader.Read(mpxjProject, project, _FinderBag, aUniqueIDOffsetModel);

      // Process and add all filters available in the project
      project.Filters = _FilterReader.Read(mpxjProject);

      // Now that everything else has been done, add the predecessor relationships for
      // this project and any subprojects.
      _PredecessorMapper.Map(mpxjProject, project, _FinderBag, aUniqueIDOffsetModel, aExternalPredecessorList);

      // Can only do this after the assignments have been collected
      _OvertimeCalculator.Calculate(project);

      return project;
    }

    /// <summary>
    /// Removes external tasks without a subproject, walking child tasks recursively. A task that is
    /// removed is not descended into, so its children go with it.
    /// </summary>
    private void filterOutExternalTasks(sal.Set<sal.Task> taskSet)
    {
      System.Collections.Generic.List<sal.Task> markedForDeletion = new System.Collections.Generic.List<sal.Task>();

      foreach (sal.Task task in taskSet )
      {
        if (task != null)
        {
          // A null IsExternal counts as not external.
          if (task.IsExternal != null && task.IsExternal.Value && task.SubProject == null)
          {
            // record it for deletion ... can't do it now .. breaks an iterator
            markedForDeletion.Add(task);
          }
          else if (task.ChildTasks != null && task.ChildTasks.Count > 0)
          {
            filterOutExternalTasks(task.ChildTasks);
          }
        }
      }
      // Removal happens after the loop because changing the set while iterating over it breaks the
      // iterator.
      foreach (sal.Task task in markedForDeletion)
      {
        taskSet.Remove(task);
      }
    }

    /// <summary>Manage an extraction from a MS Project file.</summary>
    public sal.Project Read(string aFileName, bool removeExternals=false)
    {
      // structures created exclusively for this reader and destroyed when it is done.
      UniqueIDOffsetModel uniqueIDOffsetModel = new UniqueIDOffsetModel();
      // Outline level starts at 0 for the top project; the dictionaries and lists below live only
      // for this one read.
      sal.TaskOutlineLevel outlineLevel = new sal.TaskOutlineLevel(0);
      AllTaskDictionary allTaskDictionary = new AllTaskDictionary();
      ExternalPredecessorList externalPredecessorList = new ExternalPredecessorList();
      LocationResourcePoolDictionary locationResourcePoolDictionary = new LocationResourcePoolDictionary();

      // External predecessors can only be mapped after the whole read, because the target tasks
      // must already be in the all-task dictionary.
      sal.Project project = Read(aFileName, uniqueIDOffsetModel, outlineLevel, allTaskDictionary, externalPredecessorList, locationResourcePoolDictionary);

      // Now that everything else has been done, add the external predecessor relationships for
      // this project and any subprojects.
      _ExternalPredecessorMapper.Map(project, externalPredecessorList, allTaskDictionary);

      // Filtering runs after external links are mapped, so links are resolved before the
      // placeholder tasks are dropped.
      if (removeExternals)
      {
        // Remove tasks that have isExternal flagged as true but no subProjectTask
        this.filterOutExternalTasks(project.Tasks);
      }
      return project;
    }

    /// <summary>Manage an extraction from a MS Project file and optionally Global.mpt</summary>
    public sal.Project Read(string aFileName, string aGlobalMPTFileName, bool removeExternals=false)
    {
      // Read the main project
      sal.Project project = Read(aFileName, removeExternals);

      // Read the GlobalMPT Filters.
      _GlobalMPTFilterReader.Read(aGlobalMPTFileName, project.Filters);

      // Global template filters are merged into the project's filter set after the main read, so
      // the project's own filters are read first.
      return project;
    }
  }
}
