/*
 * The tests build entities or call static helpers, using the connectionless factory set in the
 * constructor. They cover entity state after construction and while a transfer id is set, ADM
 * display names under each lookup flag, and the SHA-1 password hash. The password policy's string
 * and age checks and the round trips of the coordinate text conversions are tested as well.
 */
using System;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.Users.PasswordPolicy;
using Xunit;

namespace Obvetor.Tests.ObraTix
{
    // The data layer's rules that run without a database: the factory hands each entity its DAO
    // (no connection is opened), names, hashes and the password policy. Tests that set the static
    // DataFramework join the "DataFramework" collection so that they do not run side by side.
    [Collection("DataFramework")]
    public class DataLayerTests
    {
        /// <summary>
        /// An entity type the factory has no DAO for; merely constructing one is expected to throw
        /// NotImplementedException.
        /// </summary>
        class UnmappedEntity : StandardPersistentEntity
        {
            public override string GetDBTableName() { return "NONE"; }
            protected override object InternalClone(bool readOnly) { return null; }
        }

        public DataLayerTests()
        {
            DataFramework.DAOFactory = new DAOFactoryImpl(null);
        }

        [Fact]
        public void Entity_GetsItsDaoFromTheFactory_UnmappedEntityIsRefused()
        {
            User user = new User { Login = "jan" };
            Assert.Equal(AbstractPersistentEntityWithLifeTime.EntityState.esNew, user.State);
            Assert.Throws<NotImplementedException>(() => new UnmappedEntity());
        }

        [Fact]
        public void Entity_TransferEnds_StateIsNoLongerActiveTransfer()
        {
            User user = new User { Login = "jan" };
            user.ActiveTransferId = 5;
            // A non-null ActiveTransferId overrides esNew, and clearing it must bring esNew back
            // instead of leaving the transfer state.
            Assert.Equal(AbstractPersistentEntityWithLifeTime.EntityState.esActiveTransfer, user.State);
            user.ActiveTransferId = null;
            Assert.Equal(AbstractPersistentEntityWithLifeTime.EntityState.esNew, user.State);
        }

        [Fact]
        public void AdmName_FollowsLookupFlags()
        {
            ADM street = new ADM { AdmLevel = ADMLevel.Street, Name = "Długa", StreetPrefix = "ul.", FullStreetName = "ulica Długa", StreetCityPart = "Śródmieście" };
            Assert.Equal("ulica Długa", street.ToString());
            street.UseLookupName = true;
            // The lookup name adds the city part in parentheses to the full street name; the
            // short-name flag uses the prefix and Name instead.
            Assert.Equal("ulica Długa (Śródmieście)", street.ToString());
            street.UseLookupName = false;
            street.UseLookupShortNameWithCityPart = true;
            Assert.Equal("ul. Długa (Śródmieście)", street.ToString());

            ADM city = new ADM { AdmLevel = ADMLevel.City, Name = "Nowa Wieś", DuplicateCityKind = "wieś" };
            // A city with a duplicate kind shows it in square brackets, in both ToString and
            // DisplayMemberText.
            Assert.Equal("Nowa Wieś [wieś]", city.ToString());
            Assert.Equal("Nowa Wieś [wieś]", city.DisplayMemberText);
        }

        [Fact]
        public void PasswordHash_IsUpperCaseHexSha1()
        {
            // Forty upper-case hex digits, the twenty bytes of a SHA-1 digest.
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", DataFramework.SHA1Encrypt("abc"));
        }

        [Fact]
        public void PasswordPolicy_RefusesWeakReusedAndExpiredPasswords()
        {
            PasswordPolicy policy = new PasswordPolicy();
            Assert.True(policy.ValidatePwdString("Tajne123", string.Empty));
            // Each refused case differs from "Tajne123" in one way: one character shorter, no
            // capital letter, no digits, or a hash equal to the previous hash passed in.
            Assert.False(policy.ValidatePwdString("Tajne12", string.Empty));
            Assert.False(policy.ValidatePwdString("tajne123", string.Empty));
            Assert.False(policy.ValidatePwdString("TajneHaslo", string.Empty));
            Assert.False(policy.ValidatePwdString("Tajne123", DataFramework.SHA1Encrypt("Tajne123")));

            // A password 29 days old is accepted and one 31 days old refused, so the age limit
            // lies between them.
            Assert.True(policy.ValidatePwdDate(DateTime.Now.AddDays(-29)));
            Assert.False(policy.ValidatePwdDate(DateTime.Now.AddDays(-31)));
        }

        [Fact]
        public void Coordinates_TextsReadBackToTheValue()
        {
            double value = 52.229187;
            // Each text form must read back within five decimal places, and the last line checks
            // that a negative sign survives the round trip.
            Assert.Equal(value, StandardOperations.CoordinatesStringToDouble(StandardOperations.CoordinatesDoubleToString(value)), 5);
            Assert.Equal(value, StandardOperations.CoordinatesDmStringToDouble(StandardOperations.CoordinatesDoubleToDmString(value)), 5);
            Assert.Equal(-value, StandardOperations.CoordinatesStringToDouble(StandardOperations.CoordinatesDoubleToString(-value)), 5);
        }
    }
}
