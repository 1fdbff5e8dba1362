/*
 * Declares an empty class in the Assets namespace, with no members.
 */
namespace Assets
{
	class TestClass
	{
	}
}
