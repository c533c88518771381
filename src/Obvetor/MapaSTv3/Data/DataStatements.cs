/*
 * Holds a shared message text for a table that already exists.
 */
namespace Obvetor.MapaSTv3.Data
{
    public static class DataStatements
    {
        public static readonly string DB_TABLE_ALREADY_EXISTS = "Podana tabela już istnieje w bazie danych.";
    }
}
