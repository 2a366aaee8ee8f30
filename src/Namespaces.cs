// Namespaces that the program's files name in using directives; they hold no types of their own.
namespace Dbasic.Components { }
namespace Dbasic.Components.Advanced { }
namespace Dbasic.Components.Device { }
namespace Dbasic.Components.Advanced.Device { }
namespace Dbasic.EnhancedControls.CControls { }
namespace Dbasic.DataBase { }
namespace resfinder { }
