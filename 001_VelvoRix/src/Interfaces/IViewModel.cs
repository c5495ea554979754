/*
 * Declares the bindable contract of a view model: a title, a localization service, typed state
 * setting, and hooks for retranslation and main menu selection.
 */
using System;
using System.ComponentModel;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Interfaces
{
	public interface IViewModel : INotifyPropertyChanged
	{
	    string Title { get; set; }
		ILocalizationService LocalizationService { get; set; }

		void SetState<T>(Action<T> action) where T : class, IViewModel;

		void TranslationChanged();

		void TranslateMainMenu();

		void SetSelectedMenuItem();
	}
}
