/// <summary>Sort order for MyTools.DictionarySort.</summary>
public enum MyDictionarySort
{
	keyUp,
	keyDown,
	ValueUp,
	ValueDown
}
