// Some Invokers name System types without a using of their own, as under the SDK's implicit usings.
global using System;
