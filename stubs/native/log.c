/* Stands in for the host's log object that the component gets for each message (stubs/Log.cs
 * makes them). Its object container keeps the message's managed objects as GC handles in 4-byte
 * slots: the decoded message at 0 and the composer group container at 4. GetLogContainer is the
 * one member the component calls (Module1.cs DllImport, ThisCall). */

#if defined(__i386__)
#define THISCALL __attribute__((thiscall))
#else
#define THISCALL
#endif

struct BaseObjectContainer { int decodedMessage; int composerGroupContainer; };
struct Log { struct BaseObjectContainer container; };

THISCALL struct BaseObjectContainer *GetLogContainer(struct Log *log)
{
    return &log->container;
}
