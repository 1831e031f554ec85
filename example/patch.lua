-- Keeps a PersonalBoard's ID in a Lua table and names its prefab after it.
local T = 'BELROREN.PersonalBoard'
xlua.hotfix(T, '.ctor', function(self) return { id = 0 } end)
xlua.hotfix(T, 'set_ID', function(t, v) t.id = v end)
xlua.hotfix(T, 'get_ID', function(t) return t.id end)
xlua.hotfix(T, 'get_prefabName', function(t) return 'lua board ' .. t.id end)
