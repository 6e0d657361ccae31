/*
 * WPF command that lets the user edit the settings of the task provider passed as its parameter.
 * It loads the stored settings and hands that provider's dictionary, or an empty one, to the
 * provider's own form. It saves the settings back only when the form reports success. The command
 * is always executable, and its CanExecuteChanged is tied to CommandManager.RequerySuggested.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SPACommon;

namespace SPAInternal.ViewModel
{
	public class ProviderSettingsCommand : ICommand
	{
		AddProjectViewModel vm;
		public ProviderSettingsCommand(AddProjectViewModel vm)
		{
			this.vm = vm;
		}

		#region ICommand Members

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public event EventHandler CanExecuteChanged
		{
			add { CommandManager.RequerySuggested += value; }
			remove { CommandManager.RequerySuggested -= value; }
		}

		public void Execute(object parameter)
		{
			ITaskProvider selectedProvider = parameter as ITaskProvider;
			if (parameter != null)
			{
				TaskProviderSettingsManager settingsManager = new TaskProviderSettingsManager();
				settingsManager.LoadProviderSettings();
				Dictionary<string, string> taskProviderSettings = null;
				// If nothing has been stored for this provider, or no settings loaded at all, the
				// form starts from an empty dictionary.
				if (settingsManager.ProviderSettings != null && settingsManager.ProviderSettings.ContainsKey(selectedProvider.Id))
				{
					taskProviderSettings = settingsManager.ProviderSettings[selectedProvider.Id];
				}
				else
				{
					taskProviderSettings = new Dictionary<string, string>();
				}
				// Passed by ref, so the dictionary the form leaves behind is the one that is
				// saved.
				if (selectedProvider.ShowCustomSettingsForm(ref taskProviderSettings))
				{
					settingsManager.ProviderSettings.Upsert(selectedProvider.Id, taskProviderSettings);
					settingsManager.SaveProviderSettings();
				}
			}
		}
		#endregion
	}
}
