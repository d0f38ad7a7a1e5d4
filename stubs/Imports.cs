// Stand-in for namespaces the game's files only import (Google Play Games, DOTween, the store-name
// and UI helpers, El_Fruit, and engine namespaces with nothing used): each exists, with one
// placeholder that nothing else can see.
namespace GooglePlayGames { sealed class Placeholder { } }
namespace GooglePlayGames.BasicApi { sealed class Placeholder { } }
namespace GooglePlayGames.BasicApi.SavedGame { sealed class Placeholder { } }
namespace DG.Tweening { sealed class Placeholder { } }
namespace StoreName { sealed class Placeholder { } }
namespace UI { sealed class Placeholder { } }
namespace El_Fruit { sealed class Placeholder { } }
namespace UnityEngine.SocialPlatforms { sealed class Placeholder { } }
namespace UnityEngine.Networking { sealed class Placeholder { } }
namespace UnityEngine.Audio { sealed class Placeholder { } }
