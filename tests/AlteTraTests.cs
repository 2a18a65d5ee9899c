/*
 * Tests for AlteTra helpers that need no database: mapping enum members to descriptions, reading
 * references and key values off an EntityShipment, and removing success statuses. Each test builds
 * its shipment in memory and checks the result or the changed list.
 */
using System;
using System.Collections.Generic;
using AlteTra;
using Xunit;

namespace ProcessShipperMiddleWare.Tests
{
    public class AlteTraTests
    {
        [Fact]
        public void EnumUtilsMapsMembersToDescriptionsAndBack()
        {
            Assert.Equal("B", EnumUtils.stringValueOf(eDocumentType.Batch));
            // enumValueOf accepts only a description such as "03", so passing the member name
            // ThirdParty throws ArgumentException.
            Assert.Equal(ePaymentTerms.ThirdParty, EnumUtils.enumValueOf("03", typeof(ePaymentTerms)));
            Assert.Throws<ArgumentException>(() => EnumUtils.enumValueOf("ThirdParty", typeof(ePaymentTerms)));
        }

        [Fact]
        public void GetReferencesDropsBlankValuesAndReadsOnlyTheFirstContainer()
        {
            // Of the first container's two references, INV is dropped for its whitespace value,
            // and the second container is never read, which leaves only the PO pair.
            var objES = new EntityShipment
            {
                lstContainer = new List<EntityContainer>
                {
                    new EntityContainer { lstReference = new List<EntityReference>
                    {
                        new EntityReference { strReferenceType = "PO", strReferenceValue = "P-1" },
                        new EntityReference { strReferenceType = "INV", strReferenceValue = " " }
                    } },
                    new EntityContainer { lstReference = new List<EntityReference> { new EntityReference { strReferenceType = "REF", strReferenceValue = "R-2" } } }
                }
            };

            EntityKeyValues objReference = Assert.Single(Utility.GetReferences(objES));
            Assert.Equal("PO", objReference.Key);
            Assert.Equal("P-1", objReference.Value1);
            // A shipment without containers gives an empty list rather than an exception.
            Assert.Empty(Utility.GetReferences(new EntityShipment()));
        }

        [Fact]
        public void GetValueFromKeyIgnoresCaseAndTheFirstAddedWins()
        {
            var objES = new EntityShipment();
            Assert.Null(Utility.GetValueFromKey("Carrier", objES));

            Utility.AddKeyValue(objES, "Carrier", "first", null, true, 1, false);
            // This key differs only by case, and the "carrier" lookup still returns "first", so a
            // later duplicate never replaces the entry already stored.
            Utility.AddKeyValue(objES, "CARRIER", "second", null, false, 2, false);

            Assert.Equal("first", Utility.GetValueFromKey("carrier", objES).Value1);
            Assert.Null(Utility.GetValueFromKey("Other", objES));
        }

        [Fact]
        public void RemoveSuccessLogDropsOnlySuccessStatuses()
        {
            var objES = new EntityShipment();
            // Success can sit in either Error or Message and in any casing, as the first two
            // statuses show, so only the E1 status remains.
            objES.lstEntityResponseStatus.Add(new EntityResponseStatus { Error = "", Message = "Success" });
            objES.lstEntityResponseStatus.Add(new EntityResponseStatus { Error = "SUCCESS", Message = "Label printed" });
            objES.lstEntityResponseStatus.Add(new EntityResponseStatus { Error = "E1", Message = "Address invalid" });

            Utility.RemoveSuccessLogFromEntityShipment(objES);

            Assert.Equal("Address invalid", Assert.Single(objES.lstEntityResponseStatus).Message);
        }
    }
}
