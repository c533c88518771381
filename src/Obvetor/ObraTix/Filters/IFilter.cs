using System.Collections.Generic;
using System.Data;
using Obvetor.DBAccess.Facade;


namespace Obvetor.ObraTix.Filters
{
    /// <summary>
    /// Базовый интерфейс для всех фильтров
    /// </summary>
    public interface IFilter
    {
        /// <summary>
        /// Префикс для where фильтра
        /// </summary>
        string Prefix { get; set; }

        /// <summary> 
        /// Флаг игнорирования значения полей "Удален", "IsDeleted"
        /// </summary>
        bool CoalesceDeleted { get; set; }

        /// <summary>
        /// Признак того, что параметры фильтра не не были переданы.
        /// Или было передано только то, что не может повлиять на WHERE.
        /// </summary>
        bool IsFilterEmpty { get; }

        /// <summary>
        /// Создать Where часть на основании фильтра
        /// </summary>
        /// <returns>Строка</returns>
        string GetSqlWhereClause();

        /// <summary>
        /// Устанавливает имя ключевого поля для запроса стоит задачи запроса для локального дерева.
        /// Без задания имени ключевого поля можно вывалиться на big where большого размера и упасть
        /// </summary>
        /// <param name="key">Имя ключевого поля</param>
        void SetKeyName(string key);

        /// <summary>
        /// Setup datamodels separator. "." for example.
        /// </summary>
        /// <param name="separator">Separator</param>
        void SetObjectSeparator(string separator);

        /// <summary>
        /// Создать Where часть на основании фильтра и с добавлением IsDeleted=0
        /// </summary>
        /// <returns>Строка</returns>
        string GetSqlWhereClauseWithDeleted();

        /// <summary>
        /// Возвращает список параметров в виде FilterParameter
        /// </summary>
        /// <returns>List ofFilterParameter</returns>
        List<FilterParameter> GetParameterList();

        /// <summary>
        /// Добавить параметры в запрос
        /// </summary>
        /// <param name="dbAccess">Провайдер БД</param>
        /// <param name="cmd">Команда, к которой необходимо добавить параметры</param>
        void AddParameters(IGenericDBAccess dbAccess, ref IDbCommand cmd);
    }
}
