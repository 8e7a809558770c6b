using Xunit;

// The program keeps process-wide state (the working directory the wizards read CustomField.xml
// from, Menu.CurrentMenu, GlobaVaribles, one database), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
