using System.Data;

namespace Obvetor.ObraTix.DAO.Facade
{
	using Obvetor.ObraTix.Model.Abstract;

  /// <summary>
  /// <para><b>English: </b><a href="http://en.wikipedia.org/wiki/Data_access_object"  target="_blank">Data access object</a> interface for <see cref="System.Type">classes</see> that storage <see cref="System.Type">types</see> derives from <see cref="StandardPersistentEntity"/>.</para>
  /// <para><b>Polish: </b>Interfejs <a href="http://en.wikipedia.org/wiki/Data_access_object"  target="_blank">obiektu dost&amp;#x0119;pu do bazy danych</a> dla <see cref="System.Type">klas</see>, kt&amp;#xF3;rych <see cref="System.Type">obiekty</see> dziedzicz&amp;#x0105; z <see cref="StandardPersistentEntity"/>.</para>
  /// </summary>
  public interface IGenericDAO<EntityType> : IBaseDAO, System.ICloneable where EntityType : StandardPersistentEntity
  {
    /// <summary>
    /// <para><b>English: </b>Returns an instance of a class which extends <see cref="StandardPersistentEntity"/> with attributes read from database.</para>
    /// <para><b>Polish: </b>&amp;#x0141;aduje instancj&amp;#x0119; klasy dziedzicz&amp;#x0105;cej po <see cref="StandardPersistentEntity"/> atrybutami z bazy danych.</para>
    /// </summary>
    /// <param name="o">
    /// <para><b>English: </b>An instance of a class which extends <see cref="StandardPersistentEntity"/> with defined identification attributes.</para>
    /// <para><b>Polish: </b>Zdefiniowana instancja klasy dziedzicz&amp;#x0105;cej po <see cref="StandardPersistentEntity"/> z zdefiniowanymi atrybutami identyfikacyjnymi.</para>
    /// </param>   
    /// <returns>
      /// <para><b>English: </b><c>true</c> if succeed, <c>false</c> if failed.</para>
      /// <para><b>Polish: </b><c>true</c> je&amp;#x015B;li si&amp;#x0118; powiedzie&amp;#x0142;o, <c>false</c> w przeciwnym wypadku.</para>
      /// </returns>
      bool Read(EntityType o);

      /// <summary>
      /// <para><b>English: </b>Returns an instance of a class which extends <see cref="StandardPersistentEntity"/> with attributes read from <see cref="System.Data.IDataReader"/> of defined state.</para>
      /// <para><b>Polish: </b>&amp;#x0141;aduje instancj&amp;#x0119; klasy dziedzicz&amp;#x0105;cej po <see cref="StandardPersistentEntity"/> atrybutami z podanego <see cref="System.Data.IDataReader"/>.</para>
      /// </summary>
      /// <param name="o">
      /// <para><b>English: </b>An instance of a class which extends <see cref="StandardPersistentEntity"/> with defined identification attributes.</para>
      /// <para><b>Polish: </b>Zdefiniowana instancja klasy dziedzicz&amp;#x0105;cej po <see cref="StandardPersistentEntity"/> z zdefiniowanymi atrybutami identyfikacyjnymi.</para>
      /// </param>   
      /// <param name="rdr">
      /// <para><b>English: </b>An instance of <see cref="System.Data.IDataReader"/> with the current position on result set row. </para>
      /// <para><b>Polish: </b>Instancja <see cref="System.Data.IDataReader"/> ustawiona na bie&amp;#x017C;&amp;#x0105;cym wierszu zestawu wynik&amp;#x00F3;w.</para>
      /// </param> 
      /// <param name="initialRead">
      /// <para><b>English: </b><c>true</c> if always possible read from the <see cref="System.Data.IDataReader"/>, <c>false</c> if only when the value is not <see cref="System.DBNull"/> in database. </para>
      /// <para><b>Polish: </b><c>true</c> gdy ma by&amp;#x0107; zawsze mo&amp;#x017C;liwo&amp;#x015B;&amp;#x0107; odczytania z instancji <see cref="System.Data.IDataReader"/>, <c>false</c> wtedy gdy odczyt ma odby&amp;#x0107; si&amp;#x0119; tylko z rekord&amp;#x00F3;w w kt&amp;#xF3;rych warto&amp;#x015B;&amp;#x0107; nie jest r&amp;#xF3;wna null&amp;#x0119;. </para>
      /// </param> 
      /// <param name="columnSuffix">
      /// <para><b>English: </b>A suffix for columns which will be read from <see cref="System.Data.IDataReader"/>. </para>
      /// <para><b>Polish: </b>Sufiks dla kolumn z danymi odczytywanymi z instancji <see cref="System.Data.IDataReader"/>. </para>
      /// </param> 
      /// <returns>
      /// <para><b>English: </b><c>true</c> if succeed, <c>false</c> if failed.</para>
      /// <para><b>Polish: </b><c>true</c> je&amp;#x015B;li si&amp;#x0118; powiedzie&amp;#x0142;o, <c>false</c> w przeciwnym wypadku.</para>
      /// </returns>
      bool Read(EntityType o, IDataReader rdr, bool initialRead, string columnSuffix);

      /// <summary>
      /// <para><b>English: </b>Creates a row for an instance of a class which extends <see cref="StandardPersistentEntity"/> in database.</para>
      /// <para><b>Polish: </b>Tworzy wiersz dla instancji klasy dziedzicz&amp;#x0105;cej po <see cref="StandardPersistentEntity"/> w bazie danych.</para>
      /// </summary>
      /// <param name="o">
      /// <para><b>English: </b>An instance of a class which extends <see cref="StandardPersistentEntity"/> with defined ALL attributes.</para>
      /// <para><b>Polish: </b>Zdefiniowana instancja klasy dziedzicz&amp;#x0105;cej po <see cref="StandardPersistentEntity"/> ze zdefiniowanymi WSZYSTKIMI atrybutami .</para>
      /// </param>
      /// <param name="transaction">
      /// <para><b>English: </b>An instance of <see cref="System.Data.IDbTransaction"/> isolating all operations in one database transaction. </para>
      /// <para><b>Polish: </b>Instancja <see cref="System.Data.IDbTransaction"/> izoluj&amp;#x0105;ca wszystkie operacje bazy danych w jedn&amp;#x0105; transakcj&amp;#x0119;.</para>
      /// </param> 
      /// <returns>
      /// <para><b>English: </b><c>true</c> if succeed, <c>false</c> if failed.</para>
      /// <para><b>Polish: </b><c>true</c> je&amp;#x015B;li si&amp;#x0118; powiedzie&amp;#x0142;o, <c>false</c> w przeciwnym wypadku.</para>
      /// </returns>
      bool Create(EntityType o, IDbTransaction transaction);

    /// <summary>
    /// <para><b>English: </b>Updates a row for an instance of a class which extends <see cref="StandardPersistentEntity"/> in database.</para>
    /// <para><b>Polish: </b>Uaktualnia wiersz dla instancji klasy dziedzicz&amp;#x0105;cej po <see cref="StandardPersistentEntity"/> w bazie danych.</para>
    /// </summary>
    /// <param name="o">
    /// <para><b>English: </b>An instance of a class which extends <see cref="StandardPersistentEntity"/> with defined ALL attributes.</para>
    /// <para><b>Polish: </b>Zdefiniowana instancja klasy dziedzicz&amp;#x0105;cej po <see cref="StandardPersistentEntity"/> ze zdefiniowanymi WSZYSTKIMI atrybutami .</para>
    /// </param>
    /// <param name="transaction">
    /// <para><b>English: </b>An instance of <see cref="System.Data.IDbTransaction"/> isolating all operations in one database transaction. </para>
    /// <para><b>Polish: </b>Instancja <see cref="System.Data.IDbTransaction"/> izoluj&amp;#x0105;ca wszystkie operacje bazy danych w jedn&amp;#x0105; transakcj&amp;#x0119;.</para>
    /// </param> 
    /// <returns>
    /// <para><b>English: </b><c>true</c> if succeed, <c>false</c> if failed.</para>
    /// <para><b>Polish: </b><c>true</c> je&amp;#x015B;li si&amp;#x0118; powiedzie&amp;#x0142;o, <c>false</c> w przeciwnym wypadku.</para>
    /// </returns>
    bool Update(EntityType o, IDbTransaction transaction);

	  /// <summary>
	  /// Update variant with the same arguments and bool result as Update. It is declared
	  /// separately so implementations can carry a different write path, matching the
	  /// SaveNet/UpdateNet pairs on the BSIS and contact object DAOs.
	  /// </summary>
	  bool UpdateNet(EntityType o, IDbTransaction transaction);

	  /// <summary>
	  /// <para><b>English: </b>Deletes a row for an instance of a class which extends <see cref="StandardPersistentEntity"/> in database.</para>
	  /// <para><b>Polish: </b>Usuwa wiersz dla instancji klasy dziedzicz&amp;#x0105;cej po <see cref="StandardPersistentEntity"/> w bazie danych.</para>
	  /// </summary>
	  /// <param name="o">
	  /// <para><b>English: </b>An instance of a class which extends <see cref="StandardPersistentEntity"/> with defined identification attributes.</para>
	  /// <para><b>Polish: </b>Zdefiniowana instancja klasy dziedzicz&amp;#x0105;cej po <see cref="StandardPersistentEntity"/> z zdefiniowanymi atrybutami identyfikacyjnymi.</para>
	  /// </param>
	  /// <param name="transaction">
	  /// <para><b>English: </b>An instance of <see cref="System.Data.IDbTransaction"/> isolating all operations in one database transaction. </para>
	  /// <para><b>Polish: </b>Instancja <see cref="System.Data.IDbTransaction"/> izoluj&amp;#x0105;ca wszystkie operacje bazy danych w jedn&amp;#x0105; transakcj&amp;#x0119;.</para>
	  /// </param> 
	  /// <returns>
    /// <para><b>English: </b><c>true</c> if succeed, <c>false</c> if failed.</para>
    /// <para><b>Polish: </b><c>true</c> je&amp;#x015B;li si&amp;#x0118; powiedzie&amp;#x0142;o, <c>false</c> w przeciwnym wypadku.</para>
    /// </returns>
    bool Delete(EntityType o, IDbTransaction transaction);
  }
}
