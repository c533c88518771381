using System.Collections.Generic;

namespace Obvetor.ObraTix.Dictionaries
{
    /// <summary>
    /// Wspólny interfejs dla klas ChoosingCheckedListItemControl i ChoosingTreeControl
    /// </summary>
    public interface IChoosingControl
    {
        /// <summary>
        /// Pobiera wartość wskazującą, czy w kontrolce nie zaznaczono żadnych elementów (zwraca true), 
        /// czy też zaznaczony jest co najmniej jeden element (wartość false)
        /// </summary>
        bool IsSelectionEmpty { get; }
        /// <summary>
        /// Pobiera listę zaznaczonych elementów
        /// </summary>
        /// <returns>
        /// Lista obiektów lub pusta referencja w przypadku, gdy listy zaznaczonych obiektów nie da się przechować w formacie object
        /// </returns>
        List<object> GetSelectedItems();

        /// <summary>
        /// Metoda używana do pobrania obiektu class TreeNode lub RadioListItem odpowiadającego 
        /// przekazanemu obowi typu object (zwykle typu DataRow lub DataRowView)
        /// </summary>
        /// <param name="item">Obiekt do wyszukania w kontrolce</param>
        /// <param name="expand">Jeżeli true, to element jest pokazywany poprzez automatyczne rozwinięcie drzewa, 
        /// w przeciwnym wypadku najwyżej widoczny element drzewa jest zapamiętywany w pamięci operacyjnej i drzewo nie jest rozwijane</param>
        bool SelectItem(object item, bool expand);

        /// <summary>
        /// Pobiera tekst odpowiadający wyświetlanej w kontrolce wartości
        /// </summary>
        /// <param name="obj">Obiekt dla którego należy pobrać tekst</param>
        /// <param name="columnNumber">Nr. kolumny wybierany spośród obiektów klasy DataRow</param>
        string GetSelectedItemDisplayText(object obj, int columnNumber);
    }
}
