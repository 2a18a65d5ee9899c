using System;
using System.Runtime.Serialization;
using System.ComponentModel;
namespace AlteTra
{
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityPrinterConfig
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="EntityPrinterConfig" /> class.
        /// </summary>
        public EntityPrinterConfig()
        {

            // Copies each [DefaultValue] onto its property, which gives blnDirectPrint true and
            // intNumberOfCopies 1.
            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(this))
            {
                DefaultValueAttribute defaultValueAttribute =
                       (DefaultValueAttribute)prop.Attributes[typeof(DefaultValueAttribute)];

                if (defaultValueAttribute != null)
                {
                    // SetValue throws if the attribute value's type does not match the property
                    // type, so DefaultValue(1) must stay an int for an Int32 property.
                    prop.SetValue(this, defaultValueAttribute.Value);
                }
            }
        }

        [DataMember()]
        public string strPrinterName { get; set; }

        [DataMember()]
        [DefaultValue(true)]
        public bool blnDirectPrint { get; set; }

        /// <summary>
        /// Deserialization skips the constructor, so an omitted value arrives as 0, not 1.
        /// </summary>
        [DataMember()]
        [DefaultValue(1)]
        public Int32 intNumberOfCopies { get; set; }

        /// <summary>
        /// Gets or sets the type of the string generic text printer.
        /// </summary>
        /// <value>The type of the string generic text printer.</value>
        [DataMember()]
        public string strGenericTextPrinterType { get; set; }

        /// <summary>
        /// Gets or sets the string generic text printer.
        /// </summary>
        /// <value>The string generic text printer.</value>
        [DataMember()]
        public string strGenericTextPrinter { get; set; }

    }

}
