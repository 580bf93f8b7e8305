/* Stand-in for the host application's native API (library khost), so that Module1 runs outside
   the host. It works on memory that its caller owns; SetActiveView plays the host opening a view. */
#include <stdbool.h>
#include <stdint.h>

typedef struct { bool readOnly; } K_View_Basis;
typedef struct { bool enabled; } K_Command;
typedef struct { intptr_t count; uint16_t *items[]; } K_String_Set;

static K_View_Basis *activeView;

void SetActiveView(K_View_Basis *view) { activeView = view; }
K_View_Basis *GetActiveView(void) { return activeView; }
bool IsReadOnly(K_View_Basis *view) { return view->readOnly; }
void SetEnabled(K_Command *command, bool enabled) { command->enabled = enabled; }
int GetCount(K_String_Set *set) { return (int)set->count; }
uint16_t **GetAt(K_String_Set *set, int index) { return &set->items[index]; }
uint16_t *GetBuffer(uint16_t **slot) { return *slot; }
