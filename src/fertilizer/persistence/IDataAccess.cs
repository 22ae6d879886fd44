/*
 * Combines data reading and writing with a check for whether the data exists.
 */
namespace fertilizer.persistence {
	public interface IDataAccess : IDataReader, IDataWriter {
		bool Exists ();
	}
}
