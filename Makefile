# One command builds everything (native stand-ins in stubs/, then the C# solution) and runs the tests:
#   make test
.PHONY: all native build test

all: build

native:
	@if [ -f stubs/Makefile ]; then $(MAKE) -C stubs; fi

build: native
	dotnet build ValbeRix.sln -nologo

test: build
	MONO_IOMAP=all xvfb-run -a dotnet test ValbeRix.sln --no-build -nologo
