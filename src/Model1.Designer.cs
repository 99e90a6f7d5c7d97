namespace Van.Dralavio.Data.Console
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    public class DemoDataEntities : ObjectContext
    {
        private ObjectSet<Person> _Person;
        public DemoDataEntities() : base("name=DemoDataEntities", "DemoDataEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        public DemoDataEntities(string connectionString) : base(connectionString, "DemoDataEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
        
        public DemoDataEntities(EntityConnection connection) : base(connection, "DemoDataEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
        
        public ObjectSet<Person> Person
        {
            get
            {
                if ((_Person == null))
                {
                    _Person = CreateObjectSet<Person>("Person");
                }
                return _Person;
            }
        }
        
        public void AddToPerson(Person person)
        {
            AddObject("Person", person);
        }
    }
    
    [EdmEntityType(NamespaceName="DemoDataModel", Name="Person")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class Person : EntityObject
    {
        private int _Id;
        private string _Name;
        private string _Function;
        private string _Description;
        
        public static Person CreatePerson(int id)
        {
            Person person = new Person();
            person.Id = id;
            return person;
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if ((_Id != value))
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Function
        {
            get
            {
                return _Function;
            }
            set
            {
                ReportPropertyChanging("Function");
                _Function = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Function");
            }
        }
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
    }
}
