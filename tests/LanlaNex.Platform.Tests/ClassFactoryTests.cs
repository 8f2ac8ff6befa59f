/*
 * Exercises ClassFactory.CreateInstance against the test application's configured definitions. A
 * plain definition yields a new FactoryWidget per call, and a singleton definition returns one
 * shared object. Configured initialization data sets the widget's field and property, and an
 * initializer array goes to the two-argument constructor. Definitions that cannot be built throw
 * ClassFactoryException with a MessageId naming the failure. For the assembly and initialization
 * failures it also carries an InnerException; for an unknown class name it does not.
 */
using LanlaNex.Platform.ConfigurableObjectCreation.Exceptions.Messages;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	// Created by ClassFactory from the objects of TestApp/LanlaNexTests.config.
	public class FactoryWidget
	{
		public string Name;
		public int Size { get; set; }

		public FactoryWidget() { }
		public FactoryWidget(string name, int size) { Name = name; Size = size; }
	}

	public class ClassFactoryTests
	{
		public ClassFactoryTests()
		{
			// xUnit makes a new instance per test, so the application is started before every test
			// and its definitions are found under TestApplication.Name.
			TestApplication.Start();
		}

		[Fact]
		public void CreatesTheConfiguredClassAnewEachTime()
		{
			object first = ClassFactory.CreateInstance(TestApplication.Name, "FactoryWidget");
			Assert.IsType<FactoryWidget>(first);
			// A second call is compared by reference, so a non-singleton definition must not be
			// cached.
			Assert.NotSame(first, ClassFactory.CreateInstance(TestApplication.Name, "FactoryWidget"));
		}

		[Fact]
		public void SingletonGivesTheSameInstance()
		{
			object first = ClassFactory.CreateInstance(TestApplication.Name, "FactorySingleton");
			Assert.Same(first, ClassFactory.CreateInstance(TestApplication.Name, "FactorySingleton"));
		}

		[Fact]
		public void InitializationDataFillsTheObject()
		{
			var widget = (FactoryWidget)ClassFactory.CreateInstance(TestApplication.Name, "FactoryInitialized");
			Assert.Equal("from config", widget.Name);
			Assert.Equal(3, widget.Size);
		}

		[Fact]
		public void InitializersAreConstructorArguments()
		{
			var widget = (FactoryWidget)ClassFactory.CreateInstance(TestApplication.Name, "FactoryWidget", new object[] { "made", 5 });
			Assert.Equal("made", widget.Name);
			Assert.Equal(5, widget.Size);
		}

		[Theory]
		[InlineData("FactoryUnknownClass", ClassFactoryExceptionMessages.Strings.ClassNameNotFound, false)]
		[InlineData("FactoryUnknownAssembly", ClassFactoryExceptionMessages.Strings.ErrorLoadingAssembly, true)]
		[InlineData("FactoryBadInitialization", ClassFactoryExceptionMessages.Strings.ErrorObtainingObject, true)]
		public void UnbuildableDefinitionsThrow(string type, ClassFactoryExceptionMessages.Strings messageId, bool hasCause)
		{
			var e = Assert.Throws<ClassFactoryException>(() => ClassFactory.CreateInstance(TestApplication.Name, type));
			Assert.Equal(messageId, e.MessageId);
			Assert.Equal(hasCause, e.InnerException != null);
		}
	}
}
