using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SPACommon;
using SPACommon.Objects;
using SPAInternal.Objects;

namespace SPAInternal.Controls
{
    /// <summary>
    /// Chooses a project: from the recently used list, or a new one picked through a task
    /// provider's own selection, which then heads the list.
    /// </summary>
    public class ProjectHistory : UserControl
    {
        private ComboBox comboBoxProjects;
        private ComboBox comboBoxProviders;

        /// <summary>
        /// Raised whenever SelectedProject changes.
        /// </summary>
        public event EventHandler SelectedItemChanged;

        public ProjectHistory()
        {
            comboBoxProjects = new ComboBox { DisplayMemberPath = "FriendlyName", Margin = new Thickness(0, 0, 4, 0) };
            comboBoxProjects.SelectionChanged += (sender, e) => OnSelectedItemChanged();
            comboBoxProviders = new ComboBox { DisplayMemberPath = "ProviderName", MinWidth = 120, Margin = new Thickness(0, 0, 4, 0) };
            Button buttonBrowse = new Button { Content = "Browse...", MinWidth = 75 };
            buttonBrowse.Click += ButtonBrowse_Click;

            DockPanel panel = new DockPanel();
            DockPanel.SetDock(buttonBrowse, Dock.Right);
            DockPanel.SetDock(comboBoxProviders, Dock.Right);
            panel.Children.Add(buttonBrowse);
            panel.Children.Add(comboBoxProviders);
            panel.Children.Add(comboBoxProjects);
            Content = panel;

            Loaded += (sender, e) =>
            {
                if (comboBoxProviders.ItemsSource == null)
                {
                    comboBoxProviders.ItemsSource = TaskProviderPluginManager.Instance.GetTaskProviderList().Where(p => !p.Deprecated).ToList();
                    comboBoxProviders.SelectedIndex = 0;
                }
            };
        }

        public ProjectHistoryItem SelectedProject
        {
            get { return comboBoxProjects.SelectedItem as ProjectHistoryItem; }
        }

        /// <summary>
        /// Shows the given projects, most recent first, and selects the first.
        /// </summary>
        public void LoadMRU(List<ProjectHistoryItem> historyItems)
        {
            comboBoxProjects.Items.Clear();
            if (historyItems != null)
            {
                foreach (ProjectHistoryItem item in historyItems)
                {
                    comboBoxProjects.Items.Add(item);
                }
            }
            comboBoxProjects.SelectedIndex = comboBoxProjects.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// The projects shown, most recent first.
        /// </summary>
        public List<ProjectHistoryItem> GetMRU()
        {
            return comboBoxProjects.Items.Cast<ProjectHistoryItem>().ToList();
        }

        private void ButtonBrowse_Click(object sender, RoutedEventArgs e)
        {
            ITaskProvider taskProvider = comboBoxProviders.SelectedItem as ITaskProvider;
            if (taskProvider == null)
            {
                return;
            }
            List<ProjectItemData> projects = new List<ProjectItemData>();
            if (!taskProvider.SelectProjects(ref projects) || projects.Count == 0)
            {
                return;
            }
            ProjectItemData project = projects[0];
            // A project chosen again moves to the top instead of appearing twice.
            ProjectHistoryItem existing = GetMRU().FirstOrDefault(p => p.ProjectIdentifier == project.ProjectData && p.TaskProviderId == taskProvider.Id);
            if (existing != null)
            {
                comboBoxProjects.Items.Remove(existing);
            }
            ProjectHistoryItem item = new ProjectHistoryItem
            {
                FriendlyName = project.Name,
                ProjectIdentifier = project.ProjectData,
                TaskProviderId = taskProvider.Id
            };
            comboBoxProjects.Items.Insert(0, item);
            comboBoxProjects.SelectedIndex = 0;
        }

        private void OnSelectedItemChanged()
        {
            var handler = SelectedItemChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
